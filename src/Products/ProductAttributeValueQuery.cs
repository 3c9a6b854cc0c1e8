
/*
 * Query type for attribute values with an optional, nullable product filter.
 */
namespace TorroZo.Common.Products;

public class ProductAttributeValueQuery : BaseQuery
{
    public long? ProductId { get; set; }
}
