/*
 * Tag on a site product, stored in Tags_SiteProducts, with tag id, name and decimal weight.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_SiteProducts")]
public class SiteProductEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long SiteProductId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
