/*
 * Carries a site id, a site product category id, a product category id and the product ids to
 * process together.
 */
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

public class OSiteProductImportJob
{
    public long SiteId { get; set; }
    public long SiteProductCategoryId { get; set; }
    public long ProductCategoryId { get; set; }
    public required long[] ProductIds { get; set; }
}
