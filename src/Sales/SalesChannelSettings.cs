/*
 * Shape of the commission JSON that SalesChannel parses: a required tier list, where each tier
 * pairs an amount, a comparison value and a calculation type.
 */
using System.Collections.Generic;

namespace TorroZo.Common.Sales;

public class SalesCommissionCalculationConfig
{
    public required List<SalesCommissionCalculationTier> CalculationTiers { get; set; }
}

public class SalesCommissionCalculationTier
{
    public decimal CommissionAmount { get; set; }
    public decimal TierComparisonValue { get; set; }
    public SalesCommissionCalculationType CalculationType { get; set; }
}
