/*
 * Typed collection of IndexedEntityTag, the owner-neutral tag form.
 */
namespace TorroZo.Common.Tags;

public class IndexedEntityTagCollection : BaseEntityCollection<IndexedEntityTag>
{
}
