/*
 * Merchant-level acquisition cost, advertising return and resolution figures as decimals, with no
 * id or BaseEntity base.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Merchant_CustomerEfficiencyMetrics")]
    public class MerchantCustomerEfficiencyMetrics
    {
        [DbColumn] public decimal CustomerAcquisitionCost { get; set; }
        [DbColumn] public decimal ReturnOnAdvertisingSpend { get; set; }
        [DbColumn] public decimal FirstContractResolution { get; set; }
    }
}
