/*
 * Holds per-product purchase totals for a customer. Each CustomerPurchaseData row sums quantity,
 * spend and order count for one product and keeps the last purchase date, and
 * CustomerPurchaseHistoryOptimized groups those rows under a customer id.
 */
namespace TorroZo.Common.Customers;

public class CustomerPurchaseData : BaseEntity
{
    public long ProductId { get; set; }
    public string BrandName { get; set; } = "";
    public long ProductCategoryId { get; set; }
    public int TotalQuantity { get; set; }
    public decimal TotalSpent { get; set; }
    public DateTime LastPurchaseDate { get; set; }
    public int OrderCount { get; set; }
}

public class CustomerPurchaseDataCollection : BaseEntityCollection<CustomerPurchaseData>;

public class CustomerPurchaseHistoryOptimized
{
    public long CustomerId { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is never null unless set to null.
    /// </summary>
    public List<CustomerPurchaseData> PurchaseData { get; set; } = [];
}
