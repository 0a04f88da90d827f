using CsvHelper.Configuration.Attributes;

namespace csv2xml
{

  /// <summary>
  /// This is the record type MainForm reads. Header names must match the Name attributes exactly.
  /// </summary>
  class GetCSV
  {
    public class CSVFields
    {
      /// <summary>
      /// The barcode and search link are taken from the last 13 digits of this value, so names
      /// without that suffix produce empty ones.
      /// </summary>
      [Name("name")]  // Название товара
      public string Name { get; set; }

      [Name("sku")]  // Артикул товара
      public string Sku { get; set; }

      [Name("subtitle")] // Заголовок товара
      public string Subtitle { get; set; }

      [Name("description")]  // Описание товара
      public string Description { get; set; }

      /// <summary>
      /// Only the first record's value is used, as the single category with id 1.
      /// </summary>
      [Name("category1")]  // Категория 1
      public string Category1 { get; set; }

      [Name("category2")]  // Категория 2
      public string Category2 { get; set; }

      [Name("category3")]  // Категория 3
      public string Category3 { get; set; }

      [Name("image")]  // URL к фотографии товара
      public string Image { get; set; }

      [Name("ribbon")]  // Плашка, отображаемая на товаре
      public string Ribbon { get; set; }

      [Name("ribbonColor")]  // // Цвет плашки, отображаемой на товаре
      public string RibbonColor { get; set; }

      [Name("weight")]  // Вес товара
      public string Weight { get; set; }

      /// <summary>
      /// Whitespace is removed before writing, so "1 250" becomes "1250".
      /// </summary>
      [Name("price")]  // Цена
      public string Price { get; set; }

      [Name("recommended_price")]  // Старая цена
      public string Recommended_price { get; set; }

      [Name("quantity")]  // Количество
      public string Quantity { get; set; }

      /// <summary>
      /// Copied as it is into the store element.
      /// </summary>
      [Name("enabled")]  // Видимость товара (0/1)
      public string Enabled { get; set; }

      [Name("taxClassCode")]  // Налоговая категория товара
      public string TaxClassCode { get; set; }

      [Name("shipping_freight")]  // Доставка для этого товара будет рассчитана согласно этому параметру (в процентах от суммы заказа)
      public string Shipping_freight { get; set; }

      [Name("fixed_shipping_rate_only")]  // Использовать фиксированную ставку при расчете стоимости доставки. При значении “1” стоимость определяется по пункту “Единица товара × кол-во × стоимость доставки за единицу товара”
      public string Fixed_shipping_rate_only { get; set; }

      [Name("shippingType")]  // В каких зонах действует метод доставки: global — для всего мира, regional — для регионов из списка...
      public string ShippingType { get; set; }

      [Name("shippingMethodMarkup")]  // Наценка на доставку. Пример “10.3%”
      public string ShippingMethodMarkup { get; set; }

      [Name("shippingFlatRate")]  // Фиксированная ставка доставки
      public string ShippingFlatRate { get; set; }

      [Name("shippingDisabledMethods")]  // Это доп. данные, можно использовать по умолчанию - не заполнять. Список отключенных методов доставки
      public string ShippingDisabledMethods { get; set; }

      [Name("shippingEnabledMethods")]  // Это доп. данные, можно использовать по умолчанию - не заполнять. Список включенных методов доставки
      public string ShippingEnabledMethods { get; set; }

      [Name("upc")]  // Штрих код
      public string Upc { get; set; }

      [Name("brand")]  // Бренд
      public string Brand { get; set; }

      [Name("seo_title")]  // SEO title
      public string Seo_title { get; set; }

      [Name("seo_description")]  // SEO description
      public string Seo_description { get; set; }

      [Name("product_url")]  // Полная ссылка на страницу товара
      public string Product_url { get; set; }

      /// <summary>
      /// Becomes the id attribute of each offer.
      /// </summary>
      [Name("product_id")]  // Артикул
      public string Product_id { get; set; }
    }
  }
}
