/*
 * File item query narrowed to a single product id.
 */
namespace TorroZo.Common.Storage;

public class ProductMediaQuery : FileItemQuery
{
    public long ProductId { get; set; }
}
