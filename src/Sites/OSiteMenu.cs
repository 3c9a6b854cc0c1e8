/*
 * Per-site menu record in OSiteMenus, with name, alias and description columns.
 */
namespace TorroZo.Common.Sites;

[RestmeDbCollection("OSiteMenus")]
public class OSiteMenu : BaseEntity
{
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public long SiteId { get; set; }
    [DbColumn] public required string Alias { get; set; }
    [DbColumn] public required string Description { get; set; }
}
