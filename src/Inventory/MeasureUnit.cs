
/*
 * Declares measure-unit entities and their collection types. MeasureUnit holds singular and plural
 * names, the owning account and a sort order. ProductMeasureUnit extends it with a product link, a
 * volume factor, a base-unit flag and base-unit name and id fields. MeasureUnitGroup names one
 * base unit per account, and MeasureUnitInProduct carries only ids, the flag and the factor.
 */
namespace TorroZo.Common.Inventory
{
    [RestmeDbCollection("MeasureUnits")]
    public class MeasureUnit : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public required string PluralName { get; set; }
        
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public int SortOrder { get; set; }
        /// <summary>
        /// This is the only property in MeasureUnit without a DbColumn attribute, so anything that
        /// selects columns by that attribute leaves it out. ProductMeasureUnit inherits it as well.
        /// </summary>
        public long CloneFromMeasureUnitId { get; set; }
    }

    public class MeasureUnitCollection : BaseEntityCollection<MeasureUnit>
    {
    }

    /// <summary>
    /// Inherits every MeasureUnit property, so a row from this collection also carries Name,
    /// PluralName, AccountId and SortOrder next to the product fields below.
    /// </summary>
    [RestmeDbCollection("vw_ProductMeasureUnits")]
    public class ProductMeasureUnit : MeasureUnit
    {
        [DbColumn]
        public long ProductId { get; set; }
        [DbColumn]
        public decimal VolumeToBaseUnit { get; set; }
        [DbColumn]
        public bool IsBaseUnit { get; set; }
        
        [DbColumn]
        public required string BaseMeasureUnitName { get; set; }
        [DbColumn]
        public required string BaseMeasureUnitPluralName { get; set; }
        
        
        [DbColumn]
        public long BaseMeasureUnitId { get; set; }
    }

    public class ProductMeasureUnitCollection : BaseEntityCollection<ProductMeasureUnit>
    {
    }
    
    [RestmeDbCollection("MeasureUnitGroups")]
    public class MeasureUnitGroup : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public long BaseUnitId { get; set; }
        [DbColumn]
        public required string BaseUnitName { get; set; }
    }
    
    public class MeasureUnitGroupCollection : BaseEntityCollection<MeasureUnitGroup>
    {
    }

    /// <summary>
    /// Tagged with the same collection name as MeasureUnit, but it declares none of MeasureUnit's
    /// name properties. Only the four id, flag and factor properties below are marked.
    /// </summary>
    [RestmeDbCollection("MeasureUnits")]
    public class MeasureUnitInProduct : BaseEntity
    {
        [DbColumn]
        public long MeasureUnitId { get; set; }
        [DbColumn]
        public long ProductId { get; set; }
        [DbColumn]
        public bool IsBaseUnit { get; set; }
        
        [DbColumn]
        public decimal VolumeToBaseUnit { get; set; }
    }
}
