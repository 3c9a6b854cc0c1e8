/*
 * Tag on a project, stored in Tags_Projects, with tag id, name and decimal weight.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_Projects")]
public class ProjectEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long ProjectId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
