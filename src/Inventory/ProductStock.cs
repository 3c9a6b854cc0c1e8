
/*
 * Declares a product stock row keyed by product, variant and location, with a volume, measurement
 * unit and last-update time. It also carries name fields for the product, variant, location and
 * units, and three base-unit volume figures. The collection class adds one static helper that
 * turns a product id into a key string.
 */
namespace TorroZo.Common.Inventory
{
    [RestmeDbCollection("product_stock")]
    public class ProductStock : BaseEntity
    {
        
        [DbColumn]
        public long ProductId { get; set; }
        [DbColumn]
        public long  ProductVariantId { get; set; }
        [DbColumn]
        public long InventoryLocationId { get; set; }
        [DbColumn]
        public decimal Volume { get; set; }
        [DbColumn]
        public long StockMeasurementUnitId { get; set; }
        [DbColumn]
        public DateTime LastUpdatedOnUtc { get; set; }
        
        [DbColumn]
        public required string ProductName { get; set; }
        [DbColumn]
        public required string ProductVariantName { get; set; }
        [DbColumn]
        public long BaseMeasureUnitId { get; set; }
        [DbColumn]
        public required string BaseMeasureUnitName { get; set; }
        [DbColumn]
        public required string BaseMeasureUnitPluralName { get; set; }
        [DbColumn]
        public decimal VolumeToBaseUnit { get; set; }
        [DbColumn]
        public required string InventoryLocationName { get; set; }
        [DbColumn]
        public required string StockMeasureUnitName { get; set; }
        
        [DbColumn]
        public required string StockMeasureUnitPluralName { get; set; }
        /// <summary>
        /// Three separate base-unit volume columns. None is computed in this class, so each holds
        /// exactly what was stored or assigned.
        /// </summary>
        [DbColumn]
        public decimal PendingVolumeInBaseUnit { get; set; }
        [DbColumn]
        public decimal EffectiveVolumeInBaseUnit { get; set; }
        [DbColumn]
        public decimal PromotedVolumeInBaseUnit { get; set; }
    }

    public class ProductStockCollection : BaseEntityCollection<ProductStock>
    {
        /// <summary>
        /// Builds the key from the product id alone, as its decimal text through string
        /// interpolation, so 42 becomes "42". No prefix or separator is added.
        /// </summary>
        public static string GeStocksByProductIndexId(long productId)
        {
            return $"{productId}";
        }
    }
    
}
