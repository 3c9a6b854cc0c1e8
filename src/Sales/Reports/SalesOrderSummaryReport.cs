namespace TorroZo.Common.Sales.Reports;

/// <summary>
/// Summary statistics for orders within a period.
/// Useful for dashboards and KPI pages.
///
/// Rules:
/// - Monetary values are in the currency identified by CurrencyId.
/// </summary>
public class SalesOrderSummaryReport
{
    /// <summary>Count of new orders created in the active period.</summary>
    public int TotalNewOrdersInPeriod { get; set; }

    /// <summary>Count of new orders completed within the active period.</summary>
    public int TotalCompletedOrdersInPeriod { get; set; }

    /// <summary>Total order value of new orders in the active period.</summary>
    public decimal TotalNewOrderVolume { get; set; }

    /// <summary>Total order value of completed orders in the active period.</summary>
    public decimal TotalCompletedOrderVolume { get; set; }

    /// <summary>Currency ID for the report. All values are in this currency.</summary>
    public long CurrencyId { get; set; }

    /// <summary>Currency display text (e.g., GBP) for displaying summary values.</summary>
    public required string CurrencyDisplay { get; set; }
}
