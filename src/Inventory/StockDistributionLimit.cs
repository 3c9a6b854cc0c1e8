/*
 * Records a maximum base-unit volume for a product or variant for each inventory location and
 * sales channel, mapped to Inventory_DistributionLimits, with name and SKU columns for display.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Inventory;

[RestmeDbCollection("Inventory_DistributionLimits")]
public class StockDistributionLimit : BaseEntity
{
    [DbColumn]
    public long InventoryLocationId { get; set; }

    [DbColumn]
    public long SalesChannelId { get; set; }

    [DbColumn]
    public long ProductId { get; set; }

    [DbColumn]
    public long ProductVariantId { get; set; }

    /// <summary>
    /// This is a long, so the cap holds whole base units only, unlike the decimal volumes in
    /// ProductStockOperationLog.
    /// </summary>
    [DbColumn]
    public long MaximumVolumeInBaseUnit { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public long CreatedByUserId { get; set; }

    #region variable for display

    [DbColumn]
    public required string ProductName { get; set; }

    [DbColumn]
    public required string ProductSku { get; set; }

    [DbColumn]
    public required string ProductVariantName { get; set; }

    [DbColumn]
    public required string ProductVariantSku { get; set; }

    [DbColumn]
    public required string InventoryLocationName { get; set; }

    [DbColumn]
    public required string CreatedByUserContactFirstName { get; set; }

    [DbColumn]
    public required string CreatedByUserContactLastName { get; set; }
    #endregion
}
