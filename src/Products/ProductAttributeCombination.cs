/*
 * Holds one saleable combination of a product as an entity for the table named in the attribute,
 * with its own stored columns, a foreign key to the product and a large block of AdditionalFields
 * properties grouped by picture, measure units, current price, stock, previous price, promotion
 * and tax. Every property is a plain auto-property except one read-only value that converts
 * base-unit stock into the default stock unit using that unit's ratio. A separate empty collection
 * class gives the entity a typed BaseEntityCollection.
 */
using System;
using Newtonsoft.Json;
using TorroZo.Common.Inventory;

namespace TorroZo.Common.Products
{
    /// <summary>
    /// The default ordering string sorts rows by name ascending and, where names tie, by id
    /// descending, so two combinations both named "Red" list the higher id first.
    /// </summary>
    [RestmeTable("ProductAttributeCombinations", DefaultOrderByClauseInQuery = "name asc, id desc")]
    public class ProductAttributeCombination : BaseEntity
    {
        //######################################################################
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public string Name { get; set; }
        /// <summary>
        /// ProductId is the only property tagged Foreignkey; every other stored column here is
        /// tagged Typical or AdditionalFields.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.Foreignkey)]
        public long ProductId { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public string CombinationSku { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public DateTime CreatedOnUtc { get; set; }

        /// <summary>
        /// Nothing in this class keeps IsDefaultCombination unique across a product's combinations;
        /// the flag is stored as given.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public bool IsDefaultCombination { get; set; }

        // Barcode
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public string CombinationBarcode { get; set; }
        /// <summary>
        /// Format value paired with CombinationBarcode; the two are set independently, so the
        /// string is not checked against the format here.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public BarcodeFormat CombinationBarcodeFormat { get; set; }

        // Product Value Checksum
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public string CombinationValueChecksum { get; set; }

        //######################################################################
        //StockAvailability
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public bool ForceOutOfStock { get; set; }

        //Offer
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public bool AllowCounterOffer { get; set; }
        /// <summary>
        /// Whole-number companion to AllowCounterOffer; the class enforces no relation between
        /// them, so a value may be set while counter offers are disallowed.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public int CounterOfferMoq { get; set; }


        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public bool OverwriteProductName { get; set; }


        //Weight
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public decimal WeightInGram { get; set; }
        /// <summary>
        /// Dimensions and weight are decimals with no range checks, so zero or negative values are
        /// accepted as set.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public decimal WidthInMm { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public decimal HeightInMm { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.Typical)]
        public decimal LengthInMm { get; set; }

        //#########################################################################
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long AccountId { get; set; }

        //DefaultPicture
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long DefaultPictureFileItemId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultPictureDirectAccessDomain { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultPictureDirectAccessPath { get; set; }

        //DefaultStockMeasureUnit
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultStockMeasureUnitName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultStockMeasureUnitPluralName { get; set; }
        /// <summary>
        /// This ratio is the divisor for EffectiveProductCombinationStockInStockUnit; when it is
        /// zero or below, that property returns 0 rather than dividing.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultStockMeasureUnitVolumeToBaseUnit { get; set; }

        //ProductBaseMeasureUnit
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string ProductBaseMeasureUnitName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string ProductBaseMeasureUnitPluralName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long ProductBaseMeasureUnitId { get; set; }

        //######################################################################
        // Current Price

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultUnitPrice { get; set; }
        /// <summary>
        /// The current price fields come in sets: the amount, its currency with a rate to the base
        /// currency, and the measure unit it is quoted in with that unit's ratio to the base unit.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long DefaultUnitPriceCurrencyId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultUnitPriceCurrencyDisplay { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultUnitPriceCurrencyThreeLetterCode { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultUnitPriceCurrencyExchangeRateToBaseCurrency { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long DefaultUnitPriceMeasureUnitId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultUnitPriceMeasureUnitName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultUnitPriceMeasureUnitPluralName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultUnitPriceMeasureUnitVolumeToBaseUnit { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int DefaultUnitPriceMinimumOrderQuantity { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int DefaultUnitPriceMaximumOrderQuantity { get; set; }
        /// <summary>
        /// RecurringCyclePeriod is written with its full namespace because TorroZo.Common.Directory
        /// is not among the file's using directives.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public TorroZo.Common.Directory.RecurringCyclePeriod DefaultUnitPriceSubscriptionPeriodType { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public TorroZo.Common.Directory.RecurringCyclePeriod DefaultUnitPriceSubscriptionTrialPeriodType { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int DefaultUnitPriceSubscriptionPeriodInterval { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int DefaultUnitPriceSubscriptionCycleMinimumLength { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int DefaultUnitPriceSubscriptionTrialCycleLength { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long DefaultUnitPriceTierPriceGroupId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string DefaultUnitPriceTierPriceGroupName { get; set; }

        //stock
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal EffectiveProductCombinationStockInBaseUnit { get; set; }

        /// <summary>
        /// Converts stock held in base units to the default stock unit by dividing by that unit's
        /// base-unit ratio; for 250 base units and a ratio of 50 it yields 5. A zero ratio would
        /// make decimal division throw DivideByZeroException, so any ratio of zero or less returns
        /// 0 instead, even when stock is present. It has no column attribute and no setter.
        /// </summary>
        public decimal EffectiveProductCombinationStockInStockUnit
            => DefaultStockMeasureUnitVolumeToBaseUnit > 0
                ? EffectiveProductCombinationStockInBaseUnit / DefaultStockMeasureUnitVolumeToBaseUnit
                : 0;

        //Previous
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long PreviousPriceHistoryId { get; set; }
        /// <summary>
        /// The previous price mirrors the current price block but keeps no currency id, measure
        /// unit id or plural unit name.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal PreviousUnitPrice { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string PreviousPriceCurrencyDisplay { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string PreviousPriceCurrencyThreeLetterCode { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal PreviousPriceCurrencyExchangeRateToBaseCurrency { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string PreviousPriceMeasureUnitName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal PreviousPriceMeasureUnitVolumeToBaseUnit { get; set; }

        // Promotion
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public int ActivePromotions { get; set; }

        // Tax Category
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public string TaxCategoryName { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public long TaxCategoryId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultTaxCountryId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.AdditionalFields)]
        public decimal DefaultTaxRate { get; set; }
    }


    public class ProductAttributeCombinationCollection : BaseEntityCollection<ProductAttributeCombination>
    {
    }
}
