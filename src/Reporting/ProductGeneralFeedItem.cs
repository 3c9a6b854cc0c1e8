/*
 * Reads rows of the vw_Reports_ProductFeeds_General report view, with names, picture paths, prices
 * and stock volumes, and writes them out as CSV through a CsvHelper class map. Every column is
 * ReadOnly and Status is listed as excluded, yet the two availability flags read it. The map picks
 * the exported columns, renames Id to ProductId and turns picture paths into full addresses on the
 * storage server.
 */
using CsvHelper.Configuration;

namespace TorroZo.Common.Reporting;

[RestmeTable("vw_Reports_ProductFeeds_General",
             ExcludedColumns = new[] { "Status" })]
public class ProductGeneralFeedItem : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductName")]
    public string ProductName { get; set; } = default!;

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "VariantId")]
    public long VariantId { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "VariantName")]
    public string VariantName { get; set; } = default!;

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "StockControlEnabled")]
    public bool StockControlEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductDefaultPictureUrl")]
    public string? ProductDefaultPictureUrl { get; set; } = default!;

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductVariantDefaultPictureUrl")]
    public string? ProductVariantDefaultPictureUrl { get; set; } = default!;

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductUnitPriceInGbp")]
    public long ProductUnitPriceInGbp { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductStockMeasureUnitName")]
    public string ProductStockMeasureUnitName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductBaseMeasureUnitName")]
    public string ProductBaseMeasureUnitName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductStockMeasureUnitToBaseUnitVolume")]
    public decimal ProductStockMeasureUnitToBaseUnitVolume { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductVariantUnitPriceInGbp")]
    public long ProductVariantUnitPriceInGbp { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "EffectiveProductStockVolume")]
    public int EffectiveProductStockVolume { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "EffectiveProductVariantStockVolume")]
    public int EffectiveProductVariantStockVolume { get; set; }

    // True when the item is active and either stock control is off or product stock is above 0.
    // Active with control on and stock 0 gives false; with control off, any stock, even 0 or
    // negative, gives true.
    public bool IsAvailable => Status == EntityStatus.Active &&
       ( !StockControlEnabled ||
        (StockControlEnabled && EffectiveProductStockVolume > 0));

    // Same rule as IsAvailable but checks the variant's own stock volume, so a product can be
    // available while one of its variants is not.
    public bool IsProductVariantAvailable => Status == EntityStatus.Active &&
                                      (!StockControlEnabled ||
                                       (StockControlEnabled && EffectiveProductVariantStockVolume > 0));
}

public class ProductGeneralFeedItemCollection : BaseEntityCollection<ProductGeneralFeedItem>
{

}


/// <summary>
/// Columns appear in the order mapped here. Unmapped properties such as StockControlEnabled, the
/// measure unit names and the unit volume are left out of the CSV.
/// </summary>
public class ProductGeneralFeedCsvMap : ClassMap<ProductGeneralFeedItem>
{
    public ProductGeneralFeedCsvMap()
    {
        Map(m => m.Id).Name("ProductId");
        Map(m => m.ProductName);
        Map(m => m.VariantId);
        Map(m => m.VariantName);
        Map(m => m.IsAvailable);
        Map(m => m.IsProductVariantAvailable);
        // The stored path is joined to SelsaBex.InstanceDefault.TorroZoStorageServer with a slash
        // at write time; a null path still yields the server followed by a slash.
        Map(m => m.ProductDefaultPictureUrl).Convert(c =>
            $"{SelsaBex.InstanceDefault.TorroZoStorageServer}/{c.Value.ProductDefaultPictureUrl}");
        Map(m => m.ProductVariantDefaultPictureUrl).Convert(c =>
            $"{SelsaBex.InstanceDefault.TorroZoStorageServer}/{c.Value.ProductVariantDefaultPictureUrl}");
        Map(m => m.ProductUnitPriceInGbp);
        Map(m => m.ProductVariantUnitPriceInGbp);
        Map(m => m.EffectiveProductStockVolume);
        Map(m => m.EffectiveProductVariantStockVolume);
    }
}
