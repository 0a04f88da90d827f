/*
 * xUnit tests that drive MainForm through the Ui helper on its shared windows thread. They cover
 * the start-up layout, choosing a CSV by dialog and by drag and drop, and making the sales-terms
 * and catalog XML from a generated CSV. Each test body runs inside Ui.Do, and files go into fresh
 * folders from Ui.TempDir, so one test's output never reaches another. WriteCsv builds the input
 * in the shop's export column layout, and CreateXml fills the form and collects the message boxes
 * the conversion shows.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace csv2xml.Tests
{
  public class MainFormTests
  {
    [Fact]
    public void StartOpensMainWindow()
    {
      Ui.Do(() =>
      {
        string seen = null;
        // The timer starts before Main is invoked so that its ticks can inspect the window while
        // Main is still running; a tick does nothing until a visible MainForm is open.
        using (var timer = new Timer { Interval = 50 })
        {
          timer.Tick += (s, e) =>
          {
            MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            if (form == null || !form.Visible)
            {
              return;
            }
            // Stopping first means the snapshot is taken and the form closed exactly once.
            timer.Stop();
            // Radio buttons add their Checked state, so the expected string also fixes which mode
            // is preselected at start.
            seen = $"{form.Text} {form.Icon.Width}x{form.Icon.Height} | " + string.Join(" | ", form.Controls.Cast<Control>().Reverse()
              .Select(c => c is RadioButton r ? $"{r.Text} {r.Checked}" : c.Text));
            form.Close();
          };
          timer.Start();
          typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }
        // The empty field between the first two pipes is a control whose Text is empty at start.
        Assert.Equal("csv2xml ver. 1.0 16x16 |  | Открыть csv | Создать xml | Цены и количество True | Каталог товаров False", seen);
      });
    }

    [Fact]
    public void OpenCsvPutsChosenFileInPathBox()
    {
      Ui.Do(() =>
      {
        string csv = Path.Combine(Ui.TempDir(), "products.csv");
        File.WriteAllText(csv, "");
        string filter = null;
        using (MainForm form = Ui.Show())
        {
          // done returns true at once, so the dialog is answered from the timer's ticks while
          // PerformClick is still running.
          Ui.Run(() => Ui.Get<Button>(form, "selectCsvFileBtn").PerformClick(), () => true, dialog =>
          {
            // Mono's file dialog: the "Files of type" box, then the "File name" box
            ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
            filter = boxes[0].Text;
            boxes[1].Text = csv;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
          });
          Assert.Equal("csv files (*.csv)", filter);
          Assert.Equal(csv, Ui.Get<TextBox>(form, "csvFilePath").Text);
        }
      });
    }

    static DragDropEffects Drop(MainForm form, string file)
    {
      // The event starts with Effect None and allows all effects, so the returned value is
      // whatever the form's enter handler set.
      var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
      // The protected handlers are called through reflection with one shared event object, in the
      // order a real drag would raise them.
      typeof(Control).GetMethod("OnDragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { e });
      typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { e });
      return e.Effect;
    }

    [Fact]
    public void DropTakesCsvFileOnly()
    {
      Ui.Do(() =>
      {
        string dir = Ui.TempDir();
        string csv = Path.Combine(dir, "products.csv"), txt = Path.Combine(dir, "products.txt");
        File.WriteAllText(csv, "");
        File.WriteAllText(txt, "");
        using (MainForm form = Ui.Show())
        {
          // A .txt drop is still granted Copy on enter; the extension only matters on drop, where
          // the path box stays empty.
          Assert.Equal(DragDropEffects.Copy, Drop(form, txt));
          Assert.Equal("", Ui.Get<TextBox>(form, "csvFilePath").Text);
          Drop(form, csv);
          Assert.Equal(csv, Ui.Get<TextBox>(form, "csvFilePath").Text);
        }
      });
    }

    static readonly string[] columns = ("name;sku;subtitle;description;category1;category2;category3;image;ribbon;ribbonColor;weight;price;" +
      "recommended_price;quantity;enabled;taxClassCode;shipping_freight;fixed_shipping_rate_only;shippingType;shippingMethodMarkup;" +
      "shippingFlatRate;shippingDisabledMethods;shippingEnabledMethods;upc;brand;seo_title;seo_description;product_url;product_id").Split(';');

    // Two products in a new folder, in the shop's export format, less the columns left out.
    static string WriteCsv(params string[] leftOut)
    {
      string[] header = columns.Except(leftOut).ToArray();
      // Row takes name/value pairs: for each header column it finds the name and takes the item
      // after it, giving "" when absent, so Row("price", "30") leaves every other column empty.
      string Row(params string[] values) => string.Join(";", header.Select(c =>
        { int i = System.Array.IndexOf(values, c); return i < 0 ? "" : values[i + 1]; }));
      string csv = Path.Combine(Ui.TempDir(), "products.csv");
      File.WriteAllLines(csv, new[]
      {
        string.Join(";", header),
        Row("name", "Ручка синяя 4601234567890", "description", "<b>Синяя</b> ручка", "category1", "Ручки", "image", "https://shop.example/1.jpg",
          "price", "1 250,50", "quantity", "7", "enabled", "1", "product_id", "101"),
        Row("name", "Карандаш", "description", "Простой", "category1", "Карандаши", "image", "https://shop.example/2.jpg",
          "price", "30", "quantity", "0", "enabled", "0", "product_id", "102"),
      });
      return csv;
    }

    // Makes the xml from csv as a user does; returns the messages shown.
    static string[] CreateXml(string csv, bool catalog = false)
    {
      using (MainForm form = Ui.Show())
      {
        Ui.Get<TextBox>(form, "csvFilePath").Text = csv;
        Ui.Get<RadioButton>(form, catalog ? "CatalogFileRadioButton" : "SalesTermsFileRadioButton").Checked = true;
        Button button = Ui.Get<Button>(form, "csv2xmlBtn");
        // Run keeps pumping until the button is enabled again, which marks the end of the job;
        // each box shown meanwhile is recorded and closed.
        return Ui.Messages(() => button.PerformClick(), () => button.Enabled).ToArray();
      }
    }

    [Fact]
    public void PricesAndCountsWriteSalesTermsBesideCsv()
    {
      Ui.Do(() =>
      {
        string csv = WriteCsv();
        Assert.Equal(new[] { "csv2xml: Файл sales_terms.xml создан" }, CreateXml(csv));
        XElement yml = XElement.Load(Path.Combine(Path.GetDirectoryName(csv), "sales_terms.xml"));
        // Parse throws if the date attribute is not a date, which is the only check made on it.
        System.DateTimeOffset.Parse(yml.Attribute("date").Value);
        XElement shop = yml.Element("shop");
        Assert.Equal(MainForm.shopName, shop.Element("name").Value);
        Assert.Equal("4", shop.Element("delivery-options").Element("option").Attribute("days").Value);
        Assert.Equal("4", shop.Element("pickup-options").Element("option").Attribute("days").Value);
        // The first row traces the conversion: price "1 250,50" loses its space, the URL keyword
        // is the digits ending the name, store follows enabled (1) and count is quantity (7). The
        // second row has no such digits, so its keyword is empty.
        Assert.Equal(new[]
        {
          "101 https://shop.example/search?keyword=4601234567890 1250,50 1 7",
          "102 https://shop.example/search?keyword= 30 0 0",
        }, shop.Element("offers").Elements("offer").Select(o => string.Join(" ", o.Attribute("id").Value,
          o.Element("url").Value, o.Element("price").Value, o.Element("store").Value, o.Element("count").Value)));
      });
    }

    [Fact]
    public void ProductCatalogWritesCatalogBesideCsv()
    {
      Ui.Do(() =>
      {
        string csv = WriteCsv();
        Assert.Equal(new[] { "csv2xml: Файл catalog.xml создан" }, CreateXml(csv, catalog: true));
        XElement shop = XElement.Load(Path.Combine(Path.GetDirectoryName(csv), "catalog.xml")).Element("shop");
        // Single requires exactly one category, although the two rows name different category1
        // values.
        XElement category = shop.Element("categories").Elements("category").Single();
        Assert.Equal("1 Ручки", category.Attribute("id").Value + " " + category.Value);
        XElement[] offers = shop.Element("offers").Elements("offer").ToArray();
        // Barcode takes the digits from the name and is empty for the second product; vendor and
        // country are the same for both.
        Assert.Equal(new[]
        {
          "101|Ручка синяя 4601234567890|https://shop.example/1.jpg|<b>Синяя</b> ручка|4601234567890|Канцтовары|Россия",
          "102|Карандаш|https://shop.example/2.jpg|Простой||Канцтовары|Россия",
        }, offers.Select(o => string.Join("|", o.Attribute("id").Value, o.Element("name").Value, o.Element("picture").Value,
          o.Element("description").Value, o.Element("barcode").Value, o.Element("vendor").Value, o.Element("country_of_origin").Value)));
        // Descriptions are written as CDATA, so markup such as <b> stays text.
        Assert.All(offers, o => Assert.IsType<XCData>(o.Element("description").FirstNode));
      });
    }

    [Fact]
    public void MistakesAreShownAndNothingIsWritten()
    {
      Ui.Do(() =>
      {
        string missing = Path.Combine(Ui.TempDir(), "missing.csv");
        // A path to a file that does not exist yields a prompt, and the folder stays empty.
        Assert.Equal(new[] { "csv2xml: Выбирите csv-файл" }, CreateXml(missing));
        Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(missing)));

        string csv = WriteCsv("product_id");
        // Without the product_id column the message names it, and the folder still holds only the
        // csv.
        Assert.Contains("product_id", CreateXml(csv).Single());
        Assert.Equal(new[] { csv }, Directory.GetFiles(Path.GetDirectoryName(csv)));
      });
    }
  }
}
