/*
 * Carries two customer counts: an overall total and a total for a period.
 */
namespace TorroZo.Common.Customers.Reports;

public class CustomerSummaryReport
{
    public long TotalCustomers { get; set; }
    public long TotalCustomersInPeriod { get; set; }
}
