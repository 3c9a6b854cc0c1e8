/*
 * Narrows a category search to one required site and, optionally, one product.
 */
using System.ComponentModel.DataAnnotations.Schema;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

public class OSiteNavigationItemQuery : CategorySearchQuery
{
    public required long SiteId { get; set; }
    public long? ProductId { get; set; }
}
