/*
 * Declares kinds of sales channel and ways to compute a sales commission. Normal and
 * PercentageByOrderItemSubtotal take 0, and commission kinds 0 to 3 are consecutive.
 */
using System;

namespace TorroZo.Common.Sales;

public enum SalesChannelType
{
    Normal,
    InStorePointOfSale = 1,
    OSite = 10,
    
    Affiliate = 20,
    Reseller = 30,
    Retailer = 40,
    Distributor = 50,

    TorroZoBulkSalePromoter = 90,
    TorroZoRetailSalePromoter = 91,
}

[Flags]
public enum SalesCommissionCalculationType
{
    PercentageByOrderItemSubtotal,
    PercentageByOrderItemSubtotalBeforeTax = 1,
    FixedAmountByOrderItemSubtotal = 2,
    FixedAmountByOrderItemSubtotalBeforeTax = 3,
    
    PercentageByOrderTotalValue = 10
}
