/*
 * Groups the product, price group, category, tax category and account IDs into one parameter
 * object.
 */
namespace TorroZo.Common.Products;

public class ProductSourcingImportParam
{
    public long ProductId { get; set; }
    public long PriceGroupId { get; set; }
    public long ProductCategoryId { get; set; } 
    public long TaxCategoryId { get; set; }
    public long AccountId { get; set; }
}
