/*
 * Typed collection of SiteContentEntityTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class SiteContentEntityTagCollection : BaseEntityCollection<SiteContentEntityTag>
{
}
