/*
 * Main window that turns a semicolon-separated product CSV into one of two yml_catalog XML files,
 * written beside the CSV. The CSV path comes from the text box, which the open dialog or a file
 * dropped on the form fills in. The convert button runs CsvRead, which reads the chosen radio
 * button and maps each row through GetCSV.CSVFields on a background task. SalesTermsFile writes
 * prices, stock and delivery terms, and CatalogFile writes product descriptions under a single
 * category. Both fill the shop header and many offer fields from the constants declared on this
 * class rather than from the CSV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CsvHelper.Configuration;
using CsvHelper;
using System.Xml.Linq;
using System.Globalization;
using System.Reflection;
using System.Linq;
using System.Collections;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace csv2xml
{
  public partial class MainForm : Form
  {
    public static string appCurVer = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
    public static string appName = AppDomain.CurrentDomain.FriendlyName;
    /// <summary>
    /// Stored without the dot; the drop handler prepends one when it compares file extensions.
    /// </summary>
    public const string csvExt = "csv";
    /// <summary>
    /// Output names; each file is written into the folder that holds the source CSV, replacing any
    /// file of the same name.
    /// </summary>
    public const string catalogFileName = "catalog.xml";
    public const string salesTermsFileName = "sales_terms.xml";
    public const string messageBoxTitle = "csv2xml";
    /// <summary>
    /// Shop-level and default offer values, written verbatim into the generated XML; the CSV
    /// supplies none of them.
    /// </summary>
    public const string shopName = "Магазин «Пример»";
    public const string shopCompany = "ООО «Пример»";
    public const string shopURL = "https://shop.example/";
    public const string searchURL = "https://shop.example/search?keyword=";
    public const string shopEmail = "info@shop.example";
    public const string agency = "Канцтовары для дома и офиса";
    public const string offerCommentLifeDays = "Использовать аккуратно";
    public const string offerCommentWarranty = "Гарантия не распространяется на механические повреждения";
    public const string platform = "custom";
    public const string version = "1.0";
    public const string vendor = "Канцтовары";
    public const string vendorCode = "1";
    public const string manufacturerWarranty = "true";
    public const string countryOrigin = "Россия";
    public const string weight = "0.5";
    public const string dimensions = "20.1/20.5/22.5";
    public const string serviceLifeDays = "P2Y";
    public const string warrantyDays = "P2Y";
    public const string currencyId = "RUR";
    public MainForm()
    {
      InitializeComponent();
      // The friendly name includes the executable's extension, which is stripped here, so the
      // title reads like "name ver. 1.2".
      this.Text = Path.GetFileNameWithoutExtension(MainForm.appName) + " ver. " + MainForm.appCurVer;
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      new Updater().CheckUpdate(5000, false);
    }

    private bool CheckFile(string file)
    {
      if (!File.Exists(file))
      {
        return false;
      }
      return true;
    }

    private bool CheckSelectedXml(string file)
    {
      if (SalesTermsFileRadioButton.Checked == true)
      {
        return CheckFile(file);
      }
      if (CatalogFileRadioButton.Checked == true)
      {
        return CheckFile(file);
      }
      return false;
    }

    private void SelectCsvFileBtn_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        dlg.Title = "Выберите csv файл";
        dlg.CheckFileExists = true;
        dlg.CheckPathExists = true;
        // Restores the process working directory after the dialog closes, so browsing does not
        // change how relative paths resolve elsewhere.
        dlg.RestoreDirectory = true;
        dlg.Filter = "csv files (*.csv)|*.csv";
        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          csvFilePath.Text = dlg.FileName;
        }
      }
    }

    private void Csv2xmlBtn_Click(object sender, EventArgs e)
    {
      Csv2Xml();
    }

    public string ToRfc3339String(DateTime dateTime)
    {
      // The zzz specifier appends the local UTC offset with a colon, for example +03:00 at UTC+3,
      // as RFC 3339 requires; the invariant culture keeps the separators fixed.
      return dateTime.ToString("yyyy-MM-dd'T'HH:mm:sszzz", DateTimeFormatInfo.InvariantInfo);
    }

    public string ConvertToUTF8(string text)
    {
      byte[] utf8Bytes = Encoding.Default.GetBytes(text);
      return Encoding.UTF8.GetString(utf8Bytes);
    }
    /// <summary>
    /// Runs on the UI thread until the first await; because it is async void, callers cannot await
    /// it, so every error is caught here and shown in a message box.
    /// </summary>
    private async void CsvRead()
    {
      try
      {
        // Disabled to block a second run while this one is busy; the finally block re-enables it
        // on every exit path, including the early return below.
        csv2xmlBtn.Enabled = false;
        if (!File.Exists(csvFilePath.Text))
        {
          MessageBox.Show("Выбирите csv-файл", MainForm.messageBoxTitle);
          return;
        }

        // Columns are split on semicolons and matched to properties by the Name attributes on
        // GetCSV.CSVFields.
        var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
        {
          Encoding = Encoding.UTF8,
          Delimiter = ";",
        };

        // FileShare.Read lets other programs keep the CSV open for reading while it is processed.
        using (var fs = File.Open(csvFilePath.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
          using (var reader = new StreamReader(fs, Encoding.UTF8))
          {
            using (var csv = new CsvReader(reader, csvConfig, false))
            {

              string xmlFilePath = Path.GetDirectoryName(csvFilePath.Text);
              // The path and radio states are read here on the UI thread, so the background task
              // below does not touch the controls for them.
              bool salesTermsFileChecked = SalesTermsFileRadioButton.Checked, catalogFileChecked = CatalogFileRadioButton.Checked;
              await Task.Run(() =>
              {
                // GetRecords yields rows lazily and parses each one only when SalesTermsFile or
                // CatalogFile enumerates it. This is why the task is awaited inside the using
                // blocks, which keep the reader open until then.
                var data = csv.GetRecords<GetCSV.CSVFields>();
                if (salesTermsFileChecked == true)
                {
                  SalesTermsFile(data, xmlFilePath);
                  return;
                }
                if (catalogFileChecked == true)
                {
                  CatalogFile(data, xmlFilePath);
                  return;
                }
                MessageBox.Show("Выберите тип файла xml!", MainForm.messageBoxTitle);
              });

            }
          }
        }
        csv2xmlBtn.Enabled = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, MainForm.messageBoxTitle);
      }
      finally
      {
        csv2xmlBtn.Enabled = true;
      }
    }

    private void Csv2Xml()
    {
      CsvRead();
    }

    private string GetBarCodeFromName(string str)
    {
      // Takes exactly the 13 digits that end the name. "Pen 1234567890123" gives 1234567890123,
      // and a 14-digit tail gives its last 13. A name without such a tail gives an empty string,
      // since a failed Match has an empty Value.
      Regex r = new Regex(@"\d{13}$");
      return r.Match(str).Value;
    }

    private string CleanPrice(string str)
    {
      // Removes every whitespace run, including spaces inside the number, so "1 250.00" becomes
      // "1250.00"; other characters, such as the decimal separator, are kept.
      Regex r = new Regex(@"\s+");
      return r.Replace(str, "");
    }
    /// <summary>
    /// Builds the prices-and-stock document: a shop header with fixed delivery and pickup terms,
    /// then one offer per CSV row, keyed by product_id. The rows are enumerated once, in the single
    /// foreach loop.
    /// </summary>
    private void SalesTermsFile(IEnumerable<GetCSV.CSVFields> data, string xmlFilePath)
    {
      XElement ymlCatalog = new XElement("yml_catalog", new XAttribute("date", this.ToRfc3339String(DateTime.Now)));
      XElement shop = new XElement("shop",
          new XElement("name", shopName),
          new XElement("company", shopCompany),
          new XElement("url", shopURL),
          new XElement("platform", platform),
          new XElement("version", version),
          new XElement("agency", agency),
          new XElement("email", shopEmail),
          new XElement("delivery-options", new XElement("option",
          new XAttribute("cost", ""),
          new XAttribute("days", "4"),
          new XAttribute("order-before", "18")
          )),
          new XElement("pickup-options", new XElement("option",
          new XAttribute("cost", ""),
          new XAttribute("days", "4"),
          new XAttribute("order-before", "18")
          ))
        );
      XElement offers = new XElement("offers");
      foreach (GetCSV.CSVFields item in data)
      {
        // The url points to the shop search with the barcode taken from the name, so a name with
        // no 13-digit tail yields a bare search URL. The delivery, pickup and
        // enable_auto_discounts elements reuse the manufacturerWarranty constant and so read true.
        // The store and count elements copy the CSV's enabled and quantity columns.
        offers.Add(new XElement("offer",
          new XAttribute("id", item.Product_id),
          new XElement("url",  searchURL + GetBarCodeFromName(item.Name)),
          new XElement("price", CleanPrice(item.Price)),
          new XElement("oldprice", ""),
          new XElement("enable_auto_discounts", manufacturerWarranty),
          new XElement("currencyId", currencyId),
          new XElement("vat", ""),
          new XElement("delivery", manufacturerWarranty),
          new XElement("pickup", manufacturerWarranty),
          new XElement("delivery-options", new XElement("option",
              new XAttribute("cost", ""),
              new XAttribute("days", "4"),
              new XAttribute("order-before", "18")
              )),
          new XElement("pickup-options", new XElement("option",
              new XAttribute("cost", ""),
              new XAttribute("days", "4"),
              new XAttribute("order-before", "18")
              )),
          new XElement("store", item.Enabled),
          new XElement("count", item.Quantity)
          ));
      }
      shop.Add(offers);
      ymlCatalog.Add(shop);
      // XElement.Save creates or overwrites the file; both the save and the message box run on the
      // background task.
      ymlCatalog.Save(Path.Combine(xmlFilePath, salesTermsFileName));
      MessageBox.Show($"Файл {salesTermsFileName} создан", MainForm.messageBoxTitle);
    }

    private void CatalogFile(IEnumerable<GetCSV.CSVFields> data, string xmlFilePath)
    {
      // Materialized first because the sequence is read twice, by FirstOrDefault for the category
      // name and by the foreach loop. On the lazy reader, FirstOrDefault would otherwise consume
      // the first row before the loop.
      data = data.ToList();
      XElement ymlCatalog = new XElement("yml_catalog", new XAttribute("date", this.ToRfc3339String(DateTime.Now)));
      // Only one category, with id 1, is written, named after the first row's category1. With no
      // rows, FirstOrDefault gives null and the category element is left empty.
      XElement shop = new XElement("shop",
          new XElement("name", shopName),
          new XElement("company", shopCompany),
          new XElement("url", shopURL),
          new XElement("platform", platform),
          new XElement("version", version),
          new XElement("agency", agency),
          new XElement("email", shopEmail),
          new XElement("categories",
            new XElement("category",
            new XAttribute("id", "1"),data.FirstOrDefault()?.Category1)
            )
        );
      XElement offers = new XElement("offers");
      foreach (GetCSV.CSVFields item in data)
      {
        // categoryId reuses the vendorCode constant, whose value 1 matches the single category id
        // above; changing either value breaks that link. The description is wrapped in CDATA so
        // any markup in it is kept as text.
        offers.Add(new XElement("offer",
          new XAttribute("id", item.Product_id),
          new XElement("name", item.Name),
          new XElement("vendor", vendor),
          new XElement("vendorCode", vendorCode),
          new XElement("categoryId", vendorCode),
          new XElement("picture", item.Image),
          new XElement("description", new XCData(item.Description)),
          new XElement("manufacturer_warranty", manufacturerWarranty),
          new XElement("country_of_origin", countryOrigin),
          new XElement("barcode", GetBarCodeFromName(item.Name)),
          new XElement("param", ""),
          new XElement("weight", weight),
          new XElement("dimensions", dimensions),
          new XElement("service-life-days", serviceLifeDays),
          new XElement("comment-life-days", offerCommentLifeDays),
          new XElement("warranty-days", warrantyDays),
          new XElement("comment-warranty", offerCommentWarranty)
          ));
      }
      shop.Add(offers);
      ymlCatalog.Add(shop);
      ymlCatalog.Save(Path.Combine(xmlFilePath, catalogFileName));
      MessageBox.Show($"Файл {catalogFileName} создан", MainForm.messageBoxTitle);
    }

    private string GetXmlFileName()
    {
      if (File.Exists(csvFilePath.Text))
      {
        string path = Path.GetDirectoryName(csvFilePath.Text);
        if (SalesTermsFileRadioButton.Checked == true)
        {
          return $"{path}\\{MainForm.salesTermsFileName}";
        }
        else if (CatalogFileRadioButton.Checked == true)
        {
          return $"{path}\\{catalogFileName}";
        }
        else
        {
          return string.Empty;
        }
      }
      return string.Empty;
    }

    void AddDragNDropCopyEffect(object sender, DragEventArgs e)
    {
      // Only file drops get the copy effect; anything else leaves the effect at None, and the form
      // refuses the drop.
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        e.Effect = DragDropEffects.Copy;
      }
    }

    private void MainForm_DragEnter(object sender, DragEventArgs e)
    {
      AddDragNDropCopyEffect(sender, e);
    }

    private void MainForm_DragDrop(object sender, DragEventArgs e)
    {
      // Only the first dropped file is considered. It must exist and have exactly the .csv
      // extension, and the comparison is case-sensitive, so data.CSV or a folder is ignored.
      string[] filePaths = (string[])(e.Data.GetData(DataFormats.FileDrop));
      if (File.Exists(filePaths[0]))
      {
        if (Path.GetExtension(filePaths[0]) == $".{csvExt}")
        {
          csvFilePath.Text = filePaths[0] ?? "";
        }
      }
    }
  }
}
