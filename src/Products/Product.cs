using TorroZo.Common.Inventory;
using TorroZo.Restme;
namespace TorroZo.Common.Products;

/// <summary>
/// Column names are camelCase and given explicitly. Renaming a property does not change the stored
/// column, but changing a name string does.
/// </summary>
[RestmeDbCollection("products")]
public class Product : BaseEntity
{
    [DbColumn("name")]
    public required string Name { get; set; }

    [DbColumn("barcode")]
    public required string Barcode { get; set; }

    [DbColumn("barcodeFormat")]
    public BarcodeFormat BarcodeFormat { get; set; }

    [DbColumn("sku")]          
    public required string Sku { get; set; }  

    /// <summary>
    /// Weight is in grams and dimensions are in millimetres, and product variants carry the same
    /// units.
    /// </summary>
    [DbColumn("weightInGram")]
    public decimal WeightInGram { get; set; }

    [DbColumn("widthInMm")]
    public decimal WidthInMm { get; set; }

    [DbColumn("heightInMm")]
    public decimal HeightInMm { get; set; }

    [DbColumn("lengthInMm")]
    public decimal LengthInMm { get; set; }

    /// <summary>
    /// Not Functional as of  09-0-2023, the front end has been setup but is not ready for this feature
    /// </summary>
    [DbColumn("sortOrder")]
    public int SortOrder { get; set; }

    [DbColumn("shortDescription")]
    public required string ShortDescription { get; set; }

    /// <summary>
    /// Exported in l2, added to attribute
    /// </summary>
    [DbColumn("fullDescription")]
    public required string FullDescription { get; set; }

    [DbColumn("forceOutOfStock")]
    public bool ForceOutOfStock { get; set; }

    [DbColumn("productType")]
    public ProductType ProductType { get; set; }

    [DbColumn("stockControlEnabled")]
    public bool StockControlEnabled { get; set; }

    /// <summary>
    /// A flag that goes with the ProductBom rows whose BuildProductId points at this product.
    /// </summary>
    [DbColumn("hasBom")]
    public bool HasBom { get; set; }

    [DbColumn("isEndProduct")]
    public bool IsEndProduct { get; set; }

    /// <summary>
    /// Foreign ids are longs, so an unset reference reads as 0.
    /// </summary>
    [DbColumn("productCategoryId")]
    public long ProductCategoryId { get; set; }

    [DbColumn("accountId")]
    public long AccountId { get; set; }

    [DbColumn("taxCategoryId")]
    public long TaxCategoryId { get; set; }

    /// <summary>
    /// PriceType
    /// </summary>
    [DbColumn("priceType")]
    public PriceType PriceType { get; set; }

    /// <summary>
    /// MeasureUnit
    /// </summary>
    [DbColumn("defaultStockMeasureUnitId")]
    public long DefaultStockMeasureUnitId { get; set; }

    /// <summary>
    /// ShippingRateGroup
    /// </summary>
    [DbColumn("shippingRateGroupId")]
    public long ShippingRateGroupId { get; set; }

    /// <summary>
    /// This is to help identify which brand this product belongs to.
    /// </summary>
    [DbColumn("brandId")]
    public long BrandId { get; set; }

    /// <summary>
    /// This is to help identify which manufacturer this product belongs to. A brand can have multiple manufacturers.
    /// </summary>
    [DbColumn("manufacturerId")]
    public long ManufacturerId { get; set; }
    /// <summary>
    /// The language this product's text fields are written in.
    /// </summary>
    [DbColumn("languageId")]
    public long LanguageId { get; set; }

    /// <summary>
    /// BrandName
    /// </summary>
    [DbColumn("brandName")]
    public required string BrandName { get; set; }

    /// <summary>
    /// ManufacturerName
    /// </summary>
    [DbColumn("manufacturerName")]
    public required string ManufacturerName { get; set; }
}

public class ProductCollection : BaseEntityCollection<Product>
{
}
