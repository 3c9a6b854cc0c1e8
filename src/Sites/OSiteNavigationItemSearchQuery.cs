/*
 * Narrows a category search query by site id and menu id.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Sites;

public class OSiteNavigationItemSearchQuery : CategorySearchQuery
{
    public long SiteId
    {
        get;
        set;
    }

    public long MenuId
    {
        get;
        set;
    }
}
