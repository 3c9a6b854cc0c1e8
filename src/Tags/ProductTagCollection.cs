/*
 * Typed collection of ProductTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class ProductTagCollection : BaseEntityCollection<ProductTag>
{
}
