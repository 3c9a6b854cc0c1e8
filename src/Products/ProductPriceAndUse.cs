/*
 * Declares enums for how VAT relates to a price, what a price is for, fixed or subscription
 * pricing, the display basis, the product kind and why a tier price changed; in each, the first
 * member is the zero default.
 */
using System;

namespace TorroZo.Common.Products;

[Flags]
public enum PriceVatCalculationType
{
    VatExclusive,
    VatInclusive = 10
}

[Flags]
public enum PricePurpose
{
    SalePrice,
    CostPrice = 10,
    RecommendedPrice = 20
}

[Flags]
public enum PriceType
{
    FixedPrice,
    Subscription = 10
}

public enum ProductPriceDisplayType
{
    BaseUnitPrice,
    StockUnitPrice = 10

}

[Flags]
public enum ProductType
{
    PhysicalProduct,
    DigitalProduct = 10,
    ServiceProduct = 20,
    ProductSpecificationTemplate = 30
}

public enum TierPriceChangeType
{
    InternalPriceCorrection = 0,
    NormalPriceUpdate = 1,
    MeasureUnitChange = 10,
    TierPriceGroupChange = 20,
    CurrencyChange= 30,
    
    Other = 40
}
