
/*
 * Filter options for product searches. Every member is nullable: single account, channel, customer
 * and language IDs, plus arrays of categories, products, brands, manufacturers, types and tags.
 */
namespace TorroZo.Common.Products;

public class ProductQuery : BaseQuery
{
    public long? AccountId { get; set; }
    public long? SalesChannelId { get; set; }
    public long? CustomerId { get; set; }
    public long? LanguageId { get; set; }
    public long[]? CategoryIds { get; set; }
    public long[]? ProductIds { get; set; }
    public long[]? BrandIds { get; set; }
    public long[]? ManufacturerIds { get; set; }
    public ProductType[]? ProductTypes { get; set; }
    public string[]? Tags { get; set; }
}
