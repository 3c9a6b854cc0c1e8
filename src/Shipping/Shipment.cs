/*
 * A stored shipment, tagged for the Shipments collection and as the workflow entity Shipment,
 * holding its direction, owning sales order and account, and expected delivery time and estimate
 * type.
 */
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("Shipments")]
[WorkflowEntity("Shipment")]
public class Shipment : BaseEntity
{
    [DbColumn]
    public ShipmentDirection ShipmentDirection { get; set; }

    [DbColumn]
    public long SalesOrderId { get; set; }

    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public DateTime ExpectedDeliveryDateTime { get; set; }

    [DbColumn]
    public EstimatedDeliveryType EstimatedDeliveryType { get; set; }
}

public class ShipmentCollection : BaseEntityCollection<Shipment>
{
}
