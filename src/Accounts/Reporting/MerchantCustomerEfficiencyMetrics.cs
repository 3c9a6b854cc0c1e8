using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    /// <summary>
    /// Maps to the merchant loyalty view name; the properties below differ from those of
    /// MerchantCustomerLoyaltyMetrics.
    /// </summary>
    [RestmeDbCollection("vw_Reports_Merchant_CustomerLoyaltyMetrics")]
    public class MerchantCustomerEfficiencyMetrics
    {
        [DbColumn] public decimal CustomerAcquisitionCost { get; set; }
        [DbColumn] public decimal ReturnOnAdvertisingSpend { get; set; }
        [DbColumn] public decimal FirstContractResolution { get; set; }
    }
}
