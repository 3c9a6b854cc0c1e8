/*
 * Ties an entity category to a language and to an original category, either of which may be null.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Entities;

[RestmeDbCollection("EntityCategories_Language")]
public class EntityCategoryLanguageAssociation : BaseEntity
{
    [DbColumn]
    public long EntityCategoryId { get; set; }

    [DbColumn]
    public long? LanguageId { get; set; }

    [DbColumn]
    public long? OriginalEntityCategoryId { get; set; }
}
