/*
 * Describes a per-account tax category row in "tax_categories", with ParentId and HasChild for
 * nesting categories and SortOrder for ordering them, plus a typed collection.
 */
namespace TorroZo.Common.Taxes
{
    [RestmeDbCollection("tax_categories")]
    public class TaxCategory : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }

        [DbColumn]
        public required string Description { get; set; }

        [DbColumn]
        public Int64 AccountId { get; set; }

        [DbColumn]
        public int SortOrder { get; set; }

        [DbColumn]
        public bool HasChild { get; set; }

        [DbColumn]
        public Int64 ParentId { get; set; }
    }

    public class TaxCategoryCollection : BaseEntityCollection<TaxCategory>
    {
    }
}
