/*
 * Query parameters for sales orders, extending BaseQuery. Both status filters and both date bounds
 * are nullable, so each can be left unset.
 */
namespace TorroZo.Common.Sales
{
    public class SalesOrderQuery: BaseQuery
    {
        public long AccountId { get; set; }
        public long CustomerId { get; set; }
        public OrderStatus? OrderStatus { get; set; }
        public EntityStatus? Status { get; set; }

        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public required string Sorts { get; set; }
    }
}
