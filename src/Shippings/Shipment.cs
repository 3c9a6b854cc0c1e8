/*
 * Maps a row of the Shipments table that links a sales order and an account to a direction, an
 * expected delivery time and an estimated delivery type. ShipmentCollection is its typed
 * collection.
 */
using System;

namespace TorroZo.Common.Shippings;

[RestmeTable(tableName: "Shipments")]
public class Shipment : BaseEntity
{
  [RestmeDbColumn(columnName: "ShipmentDirection")]
  public ShipmentDirection ShipmentDirection { get; set; }

  /// <summary>
  /// Both id columns here are declared Int64 explicitly, unlike the enum and date columns.
  /// </summary>
  [RestmeDbColumn(columnName: "SalesOrderId", columnType: RestmeDbColumnType.Int64)]
  public long SalesOrderId { get; set; }

  [RestmeDbColumn(columnName: "AccountId", columnType: RestmeDbColumnType.Int64)]
  public long AccountId { get; set; }

  [RestmeDbColumn(columnName: "ExpectedDeliveryDateTime")]
  public DateTime ExpectedDeliveryDateTime { get; set; }

  [RestmeDbColumn(columnName: "EstimatedDeliveryType")]
  public EstimatedDeliveryType EstimatedDeliveryType { get; set; }
}

public class ShipmentCollection : BaseEntityCollection<Shipment>
{
}
