/*
 * Runs Updater.CheckUpdate as at start-up, with showAlways false, against a local HttpListener
 * that answers every request with a fixed version, checking that only a newer version produces a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace csv2xml.Tests
{
  public class UpdaterTests
  {
    // The update server at the test project's updateUrl, answering with version.
    static HttpListener Serve(string version)
    {
      var listener = new HttpListener();
      // The prefix is just scheme, host and port, so any path under it, the updateUrl's included,
      // is answered.
      listener.Prefixes.Add(new Uri(ConfigurationManager.AppSettings["updateUrl"]).GetLeftPart(UriPartial.Authority) + "/");
      listener.Start();
      Task.Run(async () =>
      {
        while (listener.IsListening)
        {
          HttpListenerContext context = await listener.GetContextAsync();
          byte[] body = Encoding.UTF8.GetBytes(version);
          context.Response.OutputStream.Write(body, 0, body.Length);
          context.Response.Close();
        }
      });
      return listener;
    }

    static List<string> CheckAtStart()
    {
      Task check = null;
      // Messages pumps until the task completes; 5000 ms is the request timeout.
      return Ui.Messages(() => check = new Updater().CheckUpdate(5000, false), () => check.IsCompleted);
    }

    [Fact]
    public void StartTellsOfNewerVersionOnly()
    {
      Ui.Do(() =>
      {
        using (Serve("99.1"))
        {
          Assert.Equal(new[] { "csv2xml: Доступна новая версия 99.1 (установлена 1.0)" }, CheckAtStart());
        }
        using (Serve(MainForm.appCurVer))
        {
          Assert.Empty(CheckAtStart());
        }
        // With the listener disposed the request fails, and the error is swallowed silently since
        // showAlways is false.
        Assert.Empty(CheckAtStart());
      });
    }
  }
}
