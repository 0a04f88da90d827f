using CsvHelper.Configuration.Attributes;
using System.Net.Http;
using System.Windows.Forms;

namespace csv2xml
{
  /// <summary>
  /// Has no members, so it adds nothing beyond its name.
  /// </summary>
  class CSVFields<T>
  {

  }

  /// <summary>
  /// Only groups the nested record type and has no members of its own.
  /// </summary>
  class CsvFile
  {
    /// <summary>
    /// CsvHelper binds columns by the header text in each Name attribute, not by property name, so
    /// renaming a property is safe but changing the string breaks the binding. Every field is a
    /// string, so reading never converts types or fails on number format.
    /// </summary>
    public class CSVFields
    {
      [Name("shop_name")]  // Название магазина, не более 20 символов
      public string Shop_name { get; set; }

      [Name("shop_company")]  // Полное наименование компании, владеющей магазином. Не публикуется, используется для идентификации
      public string Shop_company { get; set; }

      [Name("shop_url")] // URL интернет-магазина
      public string Shop_url { get; set; }

      [Name("shop_platform")] // Название CMS. Не публикуется, используется для статистики
      public string Shop_platform { get; set; }

      [Name("shop_version")]  // Версия CMS. Не публикуется, используется для статистики
      public string Shop_version { get; set; }

      [Name("shop_agency")]  // Веб-студия, которая сделала магазин.Не публикуется, используется для статистики
      public string Shop_agency { get; set; }

      [Name("shop_email")]  // Контактный e-mail магазина. Не публикуется, используется для экстренной связи
      public string Shop_email { get; set; }

      /// <summary>
      /// Kept as raw text; any option tags it holds are not parsed when the row is read.
      /// </summary>
      [Name("shop_delivery_options")]  // Теги <option>, которые описывают условия доставки. По умолчанию — варианты доставки из sales_notes.xml
      public string Shop_delivery_options { get; set; }

      /// <summary>
      /// Matches the "cost" attribute of the option element that MainForm writes.
      /// </summary>
      [Name("shop_delivery_options_cost")]  // Атрибут стоимости доставки. По умолчанию используется из sales_notes.xml
      public string Shop_delivery_options_cost { get; set; }

      /// <summary>
      /// Matches the "days" attribute of the same option element.
      /// </summary>
      [Name("shop_delivery_options_days")]  // Атрибут дней для доставки. По умолчанию используется из sales_notes.xml
      public string Shop_delivery_options_days { get; set; }

      [Name("shop_pickup_options")]  // Теги <option>, которые описывают условия самовывоза. По умолчанию — варианты самовывоза из sales_notes.xml
      public string Shop_pickup_options { get; set; }

      [Name("shop_pickup_options_cost")]  // Атрибут стоимости самовывоза. По умолчанию используется из sales_notes.xml
      public string Shop_pickup_options_cost { get; set; }

      [Name("shop_pickup_options_days")]  // Атрибут дней для самовывоза. По умолчанию используется из sales_notes.xml
      public string Shop_pickup_options_days { get; set; }

      [Name("offer_name")]  // Название товара
      public string Offer_name { get; set; }

      [Name("offer_vendor")]  // Производитель товара
      public string Offer_vendor { get; set; }

      /// <summary>
      /// Only the characters listed are accepted, so free text from a product name cannot go here
      /// unchanged.
      /// </summary>
      [Name("offer_vendorCode")]  // Артикул товара. Может содержать цифры, латинские и русские буквы, дефисы, косые слеши и точки, другие спецсимволы не допускаются
      public string Offer_vendorCode { get; set; }

      [Name("offer_categoryId")] // Раздел каталога в который помещен товар
      public string Offer_categoryId { get; set; }

      [Name("offer_picture")]  // Ссылка на фотографию товара
      public string Offer_picture { get; set; }

      [Name("offer_description")]  // Описание товара
      public string Offer_description { get; set; }

      [Name("offer_manufacturer_warranty")]  // Показывает, что товар или услуга имеют официальную гарантию производителя
      public string Offer_manufacturer_warranty { get; set; }

      [Name("offer_country_of_origin")]  // Страна производства
      public string Offer_country_of_origin { get; set; }

      /// <summary>
      /// EAN-13 is thirteen digits, the same length MainForm cuts from the end of a product name.
      /// </summary>
      [Name("offer_barcode")]  // Штрихкод товара в EAN-13
      public string Offer_barcode { get; set; }

      [Name("offer_weight")]  // Вес товара в упаковке, кг
      public string Offer_weight { get; set; }

      /// <summary>
      /// Three values split by slashes, in the order length/width/height.
      /// </summary>
      [Name("offer_dimensions")]  // Габариты товара в упаковке (Д/Ш/В), м
      public string Offer_dimensions { get; set; }

      /// <summary>
      /// An ISO 8601 duration such as "P2Y" means two years, the form MainForm uses for this field.
      /// </summary>
      [Name("offer_service_life_days")]  // Срок службы товара. Указываются числом значения в днях или дата в формате ISO 8601
      public string Offer_service_life_days { get; set; }

      [Name("offer_comment_life_days")]  // Текстовый комментарий, который уточняет условия эксплуатации товара, влияющие на срок его службы
      public string Offer_comment_life_days { get; set; }

      [Name("offer_warranty_days")]  // Гарантийный срок. Указывается числом значений в днях, годах или датой в формате ISO 8601
      public string Offer_warranty_days { get; set; }

      [Name("offer_comment_warranty")]  // Текстовый комментарий, уточняющий гарантийный срок
      public string Offer_comment_warranty { get; set; }

      [Name("offer_url")]  // URL страницы товара на сайте. Используется в качестве ссылки на товар в отчетах Маркета
      public string Offer_url { get; set; } 

      [Name("offer_price")]  // Цена товара
      public string Offer_price { get; set; }

      [Name("offer_oldprice")]  // Старая цена товара
      public string Offer_oldprice { get; set; }

      [Name("offer_enable_auto_discounts")]  // Использовать в этом товаре автоматические скидки на товар (true/false)
      public string Offer_enable_auto_discounts { get; set; }

      [Name("offer_currencyId")]  // Валюта цены товара
      public string Offer_currencyId { get; set; }

      [Name("offer_vat")]  // НДС товара
      public string Offer_vat { get; set; }

      [Name("offer_delivery")]  // Указывает, можно ли купить этот товар с доставкой
      public string Offer_delivery { get; set; }

      [Name("offer_pickup")]  // Указывает, можно ли зарезервировать этот товар в одном из пунктов самовывоза, а затем куп в розничном магазине
      public string Offer_pickup { get; set; }

      [Name("offer_delivery_options")]  // Теги <option>, которые описывают условия доставки. По умолчанию — варианты доставки из sales_notes.xml
      public string Offer_delivery_options { get; set; }

      [Name("offer_delivery_options_cost")]  // Атрибут стоимости доставки. По умолчанию используется из sales_notes.xml
      public string Offer_delivery_options_cost { get; set; }

      [Name("offer_delivery_options_days")]  // Атрибут дней для доставки. По умолчанию используется из sales_notes.xml
      public string Offer_delivery_options_days { get; set; }

      /// <summary>
      /// Matches the "order-before" attribute of the option element that MainForm writes.
      /// </summary>
      [Name("offer_delivery_options_order_before")]  // Атрибут времени заказа для доставки. По умолчанию используется из sales_notes.xml
      public string Offer_delivery_options_order_before { get; set; }

      [Name("offer_pickup_options")]  // Теги <option>, которые описывают условия самовывоза. По умолчанию — варианты самовывоза из sales_notes.xml
      public string Offer_pickup_options { get; set; }

      [Name("offer_pickup_options_cost")]  // Атрибут стоимости самовывоза. По умолчанию используется из sales_notes.xml
      public string Offer_pickup_options_cost { get; set; }

      [Name("offer_pickup_options_days")]  // Атрибут дней для самовывоза. По умолчанию используется из sales_notes.xml
      public string Offer_pickup_options_days { get; set; }

      [Name("offer_store")]  // Товар можно зарезервировать, а затем купить в розничном магазине
      public string Offer_store { get; set; }

      /// <summary>
      /// The header must be spelled exactly "offer_coun", or the column is not bound.
      /// </summary>
      [Name("offer_coun")]  //  Общее кол-во по всем складам
      public string Offer_coun { get; set; }
    }
  }
}
