/*
 * Builds an index id by adding a prefix to the account id, so account 7 gives acc_7.
 */
namespace TorroZo.Common.Shipping;

public class ShippingRateCollection : BaseEntityCollection<ShippingRate>
{
    public static string GetShippingRateByAccountIndexId(long accountId)
    {
        return $"acc_{accountId}";
    }
}
