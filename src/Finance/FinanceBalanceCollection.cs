/*
 * Declares the typed collection type for FinanceBalance records.
 */
namespace TorroZo.Common.Finance;

public class FinanceBalanceCollection : BaseEntityCollection<FinanceBalance>
{
}
