/*
 * Tag-name query narrowed further to a single product id.
 */
namespace TorroZo.Common.Tags;

public class ProductTagQuery : EntityTagQuery
{
    public long ProductId { get; set; }
}
