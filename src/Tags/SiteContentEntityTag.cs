/*
 * Tag on site content, stored in Tags_SiteContents, with tag id, name and decimal weight.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_SiteContents")]
public class SiteContentEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long SiteContentId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
