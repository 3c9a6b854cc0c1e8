/*
 * Typed collection of ProductEntityTag with no added members.
 */
namespace TorroZo.Common.Tags;

[GenerateInterface]
public class ProductEntityTagCollection : BaseEntityCollection<ProductEntityTag>
{
}
