/*
 * Declares discount kinds, promotion condition states, code status and promotion types. None of
 * these enums has a member at 0, so a default value matches none of their names.
 */
using System;

namespace TorroZo.Common.Promotions;

[Flags]
public enum DiscountType
{
    FixedDiscountAmount = 10,
    FixedDiscountPercent = 20,
    PriceOverwrite = 30
}

[Flags]
public enum ConditionComplex
{
    Valid = 10,
    Expired = 20,
    VoucherCodeOnly = 30,
}

[Flags]
public enum PromotionCodeStatus
{
    Valid = 10,
}

public enum PromotionType
{
    ItemUnitPriceDiscount = 10,
    TotalOrderDiscount = 20,
    ShippingCostDiscount = 30,
    BundleDiscount = 40,
    BuyXGetYDiscount = 50,
    LimitPerAccountDiscount = 60
}
