/*
 * Page and post categories share the EntityCategories collection and differ only in EntityType.
 * Each subclass fixes that value and marks it as a column, so the stored rows carry their kind.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("EntityCategories")]
public class PageCategory : EntityCategory
{
    [DbColumn]
    public override EntityType EntityType => EntityType.WebsitePageCategory;
}

public class PageCategoryCollection : BaseEntityCollection<PageCategory>
{
}

[RestmeDbCollection("EntityCategories")]
public class PostCategory : EntityCategory
{
    [DbColumn]
    public override EntityType EntityType => EntityType.WebsitePostCategory;
}

public class PostCategoryCollection : BaseEntityCollection<PostCategory>
{
}
