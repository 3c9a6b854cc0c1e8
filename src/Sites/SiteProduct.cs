/*
 * Groups one product with its variants, media, prices, attributes, stock, routes, tags, site
 * categories and performance. Unlike the stored entities, it carries no collection or column
 * attributes; only Product is required, and each related collection may be null.
 */
using TorroZo.Common.Inventory;
using TorroZo.Common.Products;
using TorroZo.Common.Tags;

namespace TorroZo.Common.Sites;

public class SiteProduct : BaseEntity
{
    public required Product Product { get; set; }

    public ProductVariantCollection? Variants { get; set; }

    public ProductMediaCollection? Media { get; set; }

    public TierPriceCollection? Prices { get; set; }

    public ProductAttributeValueCollection? AttributeValues { get; set; }

    public ProductStockCollection? StockLevels { get; set; }

    public SiteRouteCollection? Routes { get; set; }

    public ProductTagCollection? Tags { get; set; }

    public OSiteNavigationItemCollection? Categories { get; set; }

    public ProductPerformance? Performance { get; set; }
}

public class SiteProductCollection : BaseEntityCollection<SiteProduct>
{
}
