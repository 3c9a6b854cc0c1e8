/*
 * Abstract base for category records with no collection mapping of its own. ParentId and HasChild
 * describe a hierarchy, SortOrder orders rows, and LanguageId and OriginalLanguageCategoryId are
 * optional. CategorySearchQuery filters by id, parent, language and status and can turn off
 * caching.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Directory;

public abstract class Category : BaseEntity
{
    [DbColumn] public long ParentId { get; set; }
    [DbColumn] public long AccountId { get; set; }
    [DbColumn] public string Name { get; set; }
    [DbColumn] public string Description { get; set; }
    [DbColumn] public bool HasChild { get; set; }
    [DbColumn] public int SortOrder { get; set; }
    [DbColumn] public long? LanguageId { get; set; }
    [DbColumn] public long? OriginalLanguageCategoryId { get; set; }
}

public class CategorySearchQuery : BaseQuery
{
    public long? Id { get; set; }
    public long? ParentId { get; set; }
    public long LanguageId { get; set; }
    public EntityStatus? Status { get; set; }
    public bool DisableCache { get; set; }
}
