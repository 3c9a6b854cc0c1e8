/*
 * Tag on a task, stored in Tags_Tasks, with tag id, name and decimal weight.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_Tasks")]
public class TaskEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long TaskId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
