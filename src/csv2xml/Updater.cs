/*
 * Fetches the latest version string from the URL in the updateUrl app setting and compares it with
 * MainForm.appCurVer as Version values. A box is shown when the server's version is newer. With
 * showAlways false, an up-to-date result and any failure (timeout, network error or an unparseable
 * version) pass silently.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace csv2xml
{
  class Updater
  {
    // Спрашивает у сервера обновлений последнюю версию программы, не задерживая окно.
    // showAlways: сообщать и тогда, когда новой версии нет или проверка не удалась
    public async Task CheckUpdate(int timeout, bool showAlways)
    {
      try
      {
        using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(timeout) })
        {
          string lastVer = (await client.GetStringAsync(ConfigurationManager.AppSettings["updateUrl"])).Trim();
          // Version compares part by part, so 1.10 counts as newer than 1.9, where a string
          // comparison would say otherwise; equal versions take the else branch.
          if (new Version(lastVer) > new Version(MainForm.appCurVer))
          {
            MessageBox.Show($"Доступна новая версия {lastVer} (установлена {MainForm.appCurVer})", MainForm.messageBoxTitle);
          }
          else if (showAlways)
          {
            MessageBox.Show($"У вас последняя версия {MainForm.appCurVer}", MainForm.messageBoxTitle);
          }
        }
      }
      catch (Exception ex)
      {
        if (showAlways)
        {
          MessageBox.Show("Не удалось проверить обновления: " + ex.Message, MainForm.messageBoxTitle);
        }
      }
    }
  }
}
