/*
 * Tag on a product, stored in product_tags, with tag id, name and decimal weight.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("product_tags")]
public class ProductTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long ProductId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
