/*
 * Declares the typed collection type for StockDistributionLimit records.
 */
namespace TorroZo.Common.Inventory;

public class StockDistributionLimitCollection : BaseEntityCollection<StockDistributionLimit>
{
}
