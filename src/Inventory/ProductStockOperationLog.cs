/*
 * Logs one operation on a product stock record, mapped to ProductStock_OperationLogs. It keeps the
 * volume in the chosen unit and in the base unit, links to the order, shipment, product and
 * location, and name columns for display.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Inventory;

[RestmeDbCollection("ProductStock_OperationLogs")]
public class ProductStockOperationLog : BaseEntity
{
    [DbColumn]
    public long ProductStockId { get; set; }

    [DbColumn]
    public long SalesOrderId { get; set; }

    [DbColumn]
    public long ShipmentId { get; set; }

    [DbColumn]
    public StockOperationType OperationType { get; set; }

    [DbColumn]
    public decimal Volume { get; set; }

    [DbColumn]
    public long MeasureUnitId { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public long CreatedByUserId { get; set; }

    /// <summary>
    /// VolumeInBaseUnit is stored beside Volume and MeasureUnitId, and nothing here derives one
    /// from the other, so both have to be set together.
    /// </summary>
    [DbColumn]
    public decimal VolumeInBaseUnit { get; set; }

    /// <summary>
    /// Singular and plural names are kept for both the operation unit and the base unit.
    /// </summary>
    [DbColumn]
    public required string MeasureUnitName { get; set; }

    [DbColumn]
    public required string MeasureUnitPluralName { get; set; }

    [DbColumn]
    public required string BaseMeasureUnitName { get; set; }

    [DbColumn]
    public required string BaseMeasureUnitPluralName { get; set; }

    [DbColumn]
    public long ProductId { get; set; }

    [DbColumn]
    public long ProductVariantId { get; set; }

    [DbColumn]
    public long InventoryLocationId { get; set; }

    // for display only
    [DbColumn]
    public required string ProductName { get; set; }

    [DbColumn]
    public required string ProductVariantName { get; set; }

    [DbColumn]
    public required string InventoryLocationName { get; set; }

    [DbColumn]
    public required string CreatedByUserContactFirstName { get; set; }

    [DbColumn]
    public required string CreatedByUserContactLastName { get; set; }

    [DbColumn]
    public long AccountId { get; set; }
}
