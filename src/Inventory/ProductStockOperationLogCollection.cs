/*
 * Declares the typed collection type for ProductStockOperationLog records.
 */
namespace TorroZo.Common.Inventory;

public class ProductStockOperationLogCollection
    : BaseEntityCollection<ProductStockOperationLog>
{
}
