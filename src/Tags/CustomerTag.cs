/*
 * Pairs a customer with a tag under the "customer_tags" collection, carrying the tag's name and
 * decimal weight, plus a typed collection of such rows.
 */
namespace TorroZo.Common.Tags;

[RestmeDbCollection("customer_tags")]
public class CustomerEntityTag : BaseEntity, ITag
{
    [DbColumn]
    public Int64 TagId { get; set; }

    [DbColumn]
    public decimal Weight { get; set; }

    [DbColumn]
    public Int64 CustomerId { get; set; }

    [DbColumn]
    public required string Name { get; set; }
}

public class CustomerEntityTagCollection : BaseEntityCollection<CustomerEntityTag>
{
}
