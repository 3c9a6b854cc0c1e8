/*
 * Abstract base for products that maps each column-backed property to a database field through
 * RestmeDbColumn. It adds price, stock and picture values derived from the loaded data. Subclasses
 * supply DefaultUnitPrice, and CurrentUnitPrice, DefaultUnitPriceInStockMeasure and PriceDropped
 * build on it together with AssignedUnitPrice and PreviousUnitPrice. Stock is held in base units
 * and converted with the stock measure unit's VolumeToBaseUnit, and DefaultPicture chooses from
 * Pictures.
 */
using Nest;
using TorroZo.Common.Inventory;

namespace TorroZo.Common.Products;

public abstract class ProductBase : BaseEntity
{
    [RestmeDbColumn(dataField: "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(dataField: "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(dataField: "UpdatedOnUtc")]
    public DateTime UpdatedOnUtc { get; set; }

    [RestmeDbColumn(dataField: "Barcode")]
    public string? Barcode { get; set; }

    [RestmeDbColumn(dataField: "BarcodeFormat")]
    public BarcodeFormat BarcodeFormat { get; set; }

    /// <summary>
    /// Text is the Nest attribute that maps Sku as a full-text field in the search index.
    /// </summary>
    [Text]
    [RestmeDbColumn(dataField: "Sku")]
    public string? Sku { get; set; }

    [RestmeDbColumn(dataField: "WeightInGram")]
    public decimal WeightInGram { get; set; }

    [RestmeDbColumn(dataField: "WidthInMm")]
    public decimal WidthInMm { get; set; }

    [RestmeDbColumn(dataField: "HeightInMm")]
    public decimal HeightInMm { get; set; }

    [RestmeDbColumn(dataField: "LengthInMm")]
    public decimal LengthInMm { get; set; }

    [RestmeDbColumn(dataField: "SortOrder")]
    public int SortOrder { get; set; }

    [RestmeDbColumn(dataField: "RecommendedSellingPrice")]
    public decimal RecommendedSellingPrice { get; set; }

    [RestmeDbColumn(dataField: "BasePrice")]
    public decimal BasePrice { get; set; }

    [RestmeDbColumn(dataField: "ShortDescription")]
    public string? ShortDescription { get; set; }

    [RestmeDbColumn(dataField: "FullDescription")]
    public string? FullDescription { get; set; }

    [RestmeDbColumn(dataField: "ForceOutOfStock")]
    public bool ForceOutOfStock { get; set; }

    /// <summary>
    /// AccountId and the columns below it are marked ReadOnly, unlike the editable product columns
    /// above.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "AccountId")]
    public long AccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductCategoryName")]
    public string? ProductCategoryName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductCategoryId")]
    public long ProductCategoryId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "TaxCategoryName")]
    public string? TaxCategoryName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "TaxCategoryId")]
    public long TaxCategoryId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "EffectiveStockInBaseUnit")]
    public decimal EffectiveStockInBaseUnit { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "DefaultStockMeasureUnitId")]
    public long DefaultStockMeasureUnitId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "IsPromoterProduct")]
    public bool IsPromoterProduct { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "IsPromoterCreatedProduct")]
    public bool IsPromoterCreatedProduct { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "PromoterOriginalProductId")]
    public long PromoterOriginalProductId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "PromoterOriginalProductAccountId")]
    public long PromoterOriginalProductAccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "PromoterOriginalProductAccountName")]
    public string? PromoterOriginalProductAccountName { get; set; }

    /// <summary>
    /// TierPrices, the three unit prices, the measure units and Pictures carry no RestmeDbColumn
    /// attribute, unlike the fields above.
    /// </summary>
    public TierPriceCollection TierPrices { get; set; }
    public TierPrice? PreviousUnitPrice { get; set; }
    public TierPrice? AssignedUnitPrice { get; set; }
    /// <summary>
    /// An assigned price wins over the subclass default; when both are null the current price is
    /// null and PriceDropped is false.
    /// </summary>
    public TierPrice? CurrentUnitPrice => AssignedUnitPrice ?? DefaultUnitPrice;
    public abstract TierPrice? DefaultUnitPrice { get; }
    public ProductMeasureUnit? BaseMeasureUnit { get; set; }
    public ProductMeasureUnit? StockMeasureUnit { get; set; }
    public ProductPictureCollection? Pictures { get; set; }
    /// <summary>
    /// Prefers the first picture flagged as default, otherwise the one with the lowest SortOrder,
    /// with ties going to the earliest. Null Pictures or an empty collection gives null.
    /// </summary>
    public ProductPicture? DefaultPicture =>
        Pictures?.FirstOrDefault(item => item.IsDefaultPicture) ??
        Pictures?.MinBy(c => c.SortOrder);

    /// <summary>
    /// Stock in base units divided by the stock unit's volume: 36 base units with volume 12 gives
    /// 3. A missing stock unit or a volume of 0 or less gives 0 instead of dividing.
    /// </summary>
    public decimal EffectiveStockInStockUnit => StockMeasureUnit is not { VolumeToBaseUnit: > 0 }
                                                    ? 0
                                                    : EffectiveStockInBaseUnit /
                                                      StockMeasureUnit.VolumeToBaseUnit;

    /// <summary>
    /// Rescales the default price from its own unit to the stock unit. Example: price 2 on a
    /// volume-1 unit with stock volume 12 gives 24. Gives 0 when there is no default price, when its
    /// unit volume is 0, or when there is no valid stock unit.
    /// </summary>
    public decimal DefaultUnitPriceInStockMeasure => StockMeasureUnit is { VolumeToBaseUnit: > 0 } &&
                                                     DefaultUnitPrice?.MeasureUnitVolumeToBaseUnit != 0
                                                         ? (DefaultUnitPrice?.UnitPrice *
                                                            StockMeasureUnit.VolumeToBaseUnit) / DefaultUnitPrice?.MeasureUnitVolumeToBaseUnit ?? 0
                                                         : 0;

    /// <summary>
    /// Compares price per base unit so that prices on different units line up. Previous 10 on
    /// volume 5 is 2 each and current 18 on volume 12 is 1.5, so the result is true. Either price
    /// missing or with volume 0 or less gives false, as does an equal or higher current rate.
    /// </summary>
    public bool PriceDropped =>
        PreviousUnitPrice is { MeasureUnitVolumeToBaseUnit: > 0 } &&
        CurrentUnitPrice is { MeasureUnitVolumeToBaseUnit: > 0 } &&
        (PreviousUnitPrice.UnitPrice / PreviousUnitPrice.MeasureUnitVolumeToBaseUnit) >
        (CurrentUnitPrice.UnitPrice / CurrentUnitPrice.MeasureUnitVolumeToBaseUnit);
}
