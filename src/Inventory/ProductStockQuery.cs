/*
 * Holds stock lookup criteria. AccountId is required, while InventoryLocationIds stays null unless
 * it is set.
 */
namespace TorroZo.Common.Inventory;

public class ProductStockQuery : BaseQuery
{
    public required long AccountId { get; set; }

    public long ProductId { get; set; }

    public long ProductVariantId { get; set; }

    public long[] InventoryLocationIds { get; set; }
}
