using TorroZo.Common.Inventory;
using TorroZo.Restme;
using TorroZo.Common.Workflows;


namespace TorroZo.Common.Products;

/// <summary>
/// Stored in product_variants and exposed to workflows as "Product Variant".
/// </summary>
[RestmeDbCollection("product_variants"), WorkflowEntity("Product Variant")]
public class ProductVariant: BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }
    [DbColumn]
    public long ProductId { get; set; }

    /// <summary>
    /// This flag is used to determine if variant to be used for display purpose. It is for
    /// markup brands mainly, but can be configured for other accounts too.
    /// </summary>
    [DbColumn]
    public bool IsDefaultVariant { get; set; }

    /// <summary>
    /// An unique key string generated when the product variant is being saved.
    /// This id helps the system switch between the different variants without having
    /// to query the database + ease of search + increases the performance of the product detail view.
    /// It can also be used to generate a seo uri for the variant for sharing purpose
    /// </summary>
    [DbColumn]
    public required string VariantValueChecksum { get; set; }
    
    [DbColumn]
    public bool ForceOutOfStock { get; set; }

    /// <summary>
    /// Uses the same units as Product, grams and millimetres.
    /// </summary>
    [DbColumn]
    public decimal WeightInGram { get; set; }
    [DbColumn]
    public decimal HeightInMm { get; set; }

    [DbColumn]
    public decimal WidthInMm { get; set; }

    [DbColumn]
    public decimal LengthInMm { get; set; }

    /// <summary>
    /// Not Functional as of  09-0-2023, the front end has been setup but is not ready for this feature
    /// For this reason, the shortDescriptions and descriptions are not taking from the variants but
    /// rather from the parent product itself.
    /// </summary>
    [DbColumn]
    public int SortOrder { get; set; }

    /// <summary>
    /// Barcode and Sku are nullable here, while Product requires them.
    /// </summary>
    [DbColumn]
    public string? Barcode { get; set; }
    
    [DbColumn]
    public BarcodeFormat BarcodeFormat { get; set; }
    
    /// <summary>
    /// Decimal prices. How they relate to the tier prices is not enforced here.
    /// </summary>
    [DbColumn]
    public decimal BasePrice { get; set; }

    [DbColumn]
    public decimal RecommendedSellingPrice { get; set; }
    
    [DbColumn]
    public string? Sku { get; set; }

    /// <summary>
    /// NOt Functional as of 09-0-2023, the front end has been setup but is not ready for this feature
    /// For this reason, the shortDescriptions and descriptions are not taking from the variants but
    /// rather from the parent product itself.
    /// </summary>
    [DbColumn]
    public string? ShortDescription { get; set; }

    /// <summary>
    /// NOt Functional as of  09-0-2023, the front end has been setup but is not ready for this feature
    /// For this reason, the shortDescriptions and descriptions are not taking from the variants but
    /// rather from the parent product itself.
    /// </summary>
    [DbColumn]
    public string? FullDescription { get; set; }

    /// <summary>
    /// Stored in UTC.
    /// </summary>
    [DbColumn] 
    public DateTime UpdatedOnUtc { get; set; }
}

public class ProductVariantCollection : BaseEntityCollection<ProductVariant>
{
}
