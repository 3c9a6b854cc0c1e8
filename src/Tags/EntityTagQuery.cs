/*
 * Base query for tag lookups, filtered by tag name.
 */
namespace TorroZo.Common.Tags;

public class EntityTagQuery : BaseQuery
{
    public string TagName { get; set; }
}
