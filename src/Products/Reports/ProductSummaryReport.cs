/*
 * Holds two product counts: the overall total and the total within a period.
 */
namespace TorroZo.Common.Products.Reports;

public class ProductSummaryReport
{
    public long TotalProducts { get; set; }
    public long TotalProductsInPeriod { get; set; }
}
