/*
 * Filter settings for customer searches: owner account, optional status, required customer group
 * ids, an optional creation date range, and flags for including system-generated customers and
 * skipping the detail fill step.
 */
namespace TorroZo.Common.Customers;

public class CustomerQuery : BaseQuery
{
    public long OwnerAccountId { get; set; }
    public EntityStatus? Status { get; set; }
    public required long[] CustomerGroupIds { get; set; }
    public DateTime? CreatedOnUtcFrom { get; set; }
    public DateTime? CreatedOnUtcTo { get; set; }
    public bool IncludeSystemGeneratedCustomers { get; set; }
    public bool SkipFillCustomerDetails { get; set; } = false;
}
