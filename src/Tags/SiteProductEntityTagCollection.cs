/*
 * Typed collection of SiteProductEntityTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class SiteProductEntityTagCollection : BaseEntityCollection<SiteProductEntityTag>
{
}
