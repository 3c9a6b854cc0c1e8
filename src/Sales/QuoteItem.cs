/*
 * Defines one quote line stored in sales_quote_items, linked to its quote by QuoteId, along with
 * its collection type. Each line stores quantity, measure unit, unit price and subtotal, with
 * prices in separate excl-tax and tax columns. Product, variant, picture and permalink details are
 * stored beside their ids.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sales
{
    [RestmeDbCollection("sales_quote_items")]
    public class QuoteItem : BaseEntity
    {
        [DbColumn]
        public long QuoteId { get; set; }
        
        [DbColumn]
        public long ProductId { get; set; }
        
        [DbColumn]
        public long ProductVariantId { get; set; }
        
        [DbColumn] 
        public long TierPriceId { get; set; }
        
        [DbColumn]
        public required string ItemName { get; set; }
        
        [DbColumn] 
        public decimal Quantity { get; set; }
        
        [DbColumn]
        public required string MeasureUnitName { get; set; }
        
        [DbColumn]
        public long MeasureUnitId { get; set; }
        
        [DbColumn]
        public long BaseMeasureUnitId { get; set; }
        
        [DbColumn] 
        public decimal MeasureVolumeInBaseUnit { get; set; }
        
        [DbColumn]
        public decimal UnitPriceExclTax { get; set; }
        
        [DbColumn]
        public decimal UnitPriceTax { get; set; }
        
        /// <summary>
        /// Subtotals are stored columns: nothing here multiplies Quantity by the unit price, so
        /// they change only when they are set.
        /// </summary>
        [DbColumn]
        public decimal SubtotalExclTax { get; set; }
        
        [DbColumn]
        public decimal SubtotalTax { get; set; }
        
        [DbColumn]
        public decimal Discount { get; set; }
        
        [DbColumn]
        public decimal TaxRate { get; set; }
        
        /// <summary>
        /// Attribute values are stored here as a JSON string, while ProductAttributeValues below
        /// holds a typed collection. This class does not convert between the two, so each must be
        /// set on its own.
        /// </summary>
        [DbColumn]
        public required string JsonProductAttributeValues { get; set; }

        [DbColumn]
        public required string Description { get; set; }
        
        [DbColumn]
        public required string DefaultPictureDirectAccessDomain { get; set; }
        
        [DbColumn]
        public required string DefaultPictureDirectAccessPath { get; set; }
        
        [DbColumn]
        public long DefaultPictureFileItemId { get; set; }

        [DbColumn]
        public required string ProductVariantName { get; set;}
        
        [DbColumn]
        public required string ProductSku { get; set; }
        
        [DbColumn]
        public required string ProductVariantSku { get; set; }
        
        [DbColumn]
        public required string PermalinkDomainExpression { get; set; }
        
        [DbColumn]
        public required string PermalinkUrlExpression { get; set; }

        /// <summary>
        /// Has no DbColumn, so it is not one of the mapped columns.
        /// </summary>
        public required EntityFieldValueCollection ProductAttributeValues { get; set; }
    }

    public class QuoteItemCollection : BaseEntityCollection<QuoteItem>
    {
        
    }
}
