namespace TorroZo.Common.Sales.Reports;

/// <summary>
/// Aggregated sales performance data over time intervals.
/// Used to display trends of sales revenue, order count, and customer count over a period.
/// </summary>
public class SalesPerformanceReport
{
    /// <summary>Aggregated performance data per time interval.</summary>
    public required List<SalesPerformanceData> Data { get; set; }

    /// <summary>Total count of orders in the analytics period.</summary>
    public int OrderCount { get; set; }

    /// <summary>Count of open orders in the analytics period.</summary>
    public int OpenOrderCount { get; set; }

    /// <summary>Count of completed orders in the analytics period.</summary>
    public int CompletedOrderCount { get; set; }

    /// <summary>Count of cancelled orders in the analytics period.</summary>
    public int CancelledOrderCount { get; set; }

    /// <summary>Total order value in the analytics period.</summary>
    public decimal OrderValue { get; set; }

    /// <summary>Count of customers who had a sale in the analytics period.</summary>
    public int CustomerCount { get; set; }

    /// <summary>Reporting interval identifier (e.g. "day", "month").</summary>
    public required string Interval { get; set; }
}

/// <summary>
/// Sales performance breakdown for one specific time interval.
/// </summary>
public class SalesPerformanceData : BaseEntity
{
    /// <summary>Date that marks the start of this interval bucket.</summary>
    public DateTime Date;

    /// <summary>Position index of this interval in the overall sequence.</summary>
    public int Index { get; set; }

    /// <summary>Number of orders within this interval.</summary>
    public int OrderCount { get; set; }

    /// <summary>Total order value within this interval.</summary>
    public decimal OrderValue { get; set; }

    /// <summary>Distinct customer count within this interval.</summary>
    public int CustomerCount { get; set; }
}
