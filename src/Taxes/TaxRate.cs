/*
 * Describes a tax rate row in "tax_rates" that links an account, a tax category and a country to a
 * decimal Rate, with names kept beside their ids.
 */
namespace TorroZo.Common.Taxes
{
    [RestmeDbCollection("tax_rates")]
    public class TaxRate : BaseEntity
    {
        [DbColumn]
        public Int64 TaxCategoryId { get; set; }

        [DbColumn]
        public Int64 AccountId { get; set; }

        [DbColumn]
        public Int64 CountryId { get; set; }

        [DbColumn]
        public decimal Rate { get; set; }

        [DbColumn]
        public required string CountryName { get; set; }

        [DbColumn]
        public required string TaxCategoryName { get; set; }
    }

    public class TaxRateCollection : BaseEntityCollection<TaxRate>
    {
        /// <summary>
        /// Builds the index name from the account id, so 42 gives "acc_42".
        /// </summary>
        public static string
            GetTaxesByAccountIndexId(Int64 accountId) => $"acc_{accountId}"; //This is the way the Index name is set
    }
}
