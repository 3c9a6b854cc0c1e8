/*
 * Defines a sales channel stored in sales_channels: its type, stock operation, minimum order
 * values and default ids for currency, country, payment solution, shipping method, customer, price
 * group, customer group and inventory location, each with a display-name column. Commission
 * settings are kept in a JSON column and exposed through a read-only property that parses that
 * string on each read. A small group of promoter setup members at the end has no DbColumn.
 */
using System;
using TorroZo.Common.Inventory;
using TorroZo.Common.Payments;

namespace TorroZo.Common.Sales
{
    [RestmeDbCollection("sales_channels")]
    public class SalesChannel : BaseEntity
    {
        [DbColumn]
        public long AccountId { get; set; }
        
        [DbColumn]
        public required string Name { get; set; }
        
        [DbColumn]
        public SalesChannelType ChannelType { get; set; }
        
        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        
        [DbColumn]
        public long ChannelCategoryId { get; set; }
        
        [DbColumn]
        public StockOperationType StockOperationType { get; set; }
        
        [DbColumn]
        public bool IsPromoterChannel { get; set; }
        
        [DbColumn]
        public long DefaultCurrencyId { get; set; }
        
        [DbColumn]
        public long DefaultCountryId { get; set; }
        
        [DbColumn]
        public long DefaultPaymentSolutionId { get; set; }
        
        [DbColumn]
        public long DefaultShippingMethodId { get; set; }
        
        [DbColumn]
        public long DefaultCustomerId { get; set; }
        
        [DbColumn]
        public long LoyaltyCurrencyId { get; set; }
        
        /// <summary>
        /// Three separate minimum values are stored, and this class does not check an order against
        /// any of them.
        /// </summary>
        [DbColumn] 
        public decimal MinimumOrderItemValueBeforeTax { get; set; }
        
        [DbColumn]
        public decimal MinimumOrderItemValueInclTax { get; set; }
        
        [DbColumn]
        public decimal MinimumOrderTotalValue { get; set; }
        
        [DbColumn]
        public long DefaultPriceGroupId { get; set; }
        
        [DbColumn]
        public long DefaultCustomerGroupId { get; set; }
        
        [DbColumn]
        public long DefaultInventoryLocationId { get; set; }
        
        [DbColumn]
        public required string CommissionCalculationConfigJson { get; set; }
        
        /// <summary>
        /// Parses CommissionCalculationConfigJson on every read, so the result follows the current
        /// string. The property has no setter and no DbColumn, and edits to the returned object are
        /// not written back, so change the JSON string to change the stored config.
        /// </summary>
        public SalesCommissionCalculationConfig? CommissionCalculationConfig
        {
            get
            {
                var configJson = CommissionCalculationConfigJson;
                // A null JSON string returns a null config before the deserializer is called, so
                // callers must handle null.
                if (configJson == null)
                {
                    return null;
                }

                return configJson.JsonDeserialize<SalesCommissionCalculationConfig>(true, null, true);
            }
        }
        
        [DbColumn]
        public required string AssociatedAccountName { get; set; }
        
        /// <summary>
        /// A stored flag only: nothing here keeps a single channel per account marked as the
        /// default.
        /// </summary>
        [DbColumn]
        public bool IsAccountDefaultChannel { get; set; }
        
        [DbColumn]
        public required string ChannelCategoryName { get; set; }
        
        [DbColumn]
        public required string DefaultPaymentSolutionName { get; set; }
        
        [DbColumn]
        public PaymentSolutionType DefaultPaymentSolutionType { get; set; }
        
        [DbColumn]
        public required string DefaultShippingMethodName { get; set; }
        
        [DbColumn]
        public required string DefaultCountryName { get; set; }
        
        [DbColumn]
        public required string DefaultCurrencyName { get; set; }
        
        [DbColumn]
        public required string DefaultLoyaltyCurrencyName { get; set; }
        
        [DbColumn]
        public long AssociatedSiteId { get; set; }
        
        [DbColumn]
        public required string AssociatedSiteName { get; set; }
        
        [DbColumn]
        public required string AssociatedSiteDomainName { get; set; }
        
        [DbColumn]
        public long AssociatedSiteLogoFileItemId { get; set; }
        
        [DbColumn]
        public required string AssociatedSiteLogoDirectAccessDomain { get; set; }
        
        [DbColumn]
        public required string AssociatedSiteLogoDirectAccessPath { get; set; }
        
        [DbColumn]
        public required string DefaultCustomerGroupName { get; set; }
        
        [DbColumn]
        public required string DefaultPriceGroupName { get; set; }
        
        [DbColumn]
        public required string DefaultInventoryLocationName { get; set; }
        
        // Setup for new account will include following fields
        public int PromoterPriceGroupMappingMethod { get; set; }
        /// <summary>
        /// These promoter setup members have no DbColumn, unlike the rest of the class, so they
        /// travel with the object but are not marked as columns.
        /// </summary>
        public long PromoterMapExistingPriceGroupId { get; set; }
        public required string PromoterMappingPriceGroupName { get; set; }
        public bool MigrateExistPrice { get; set; } // true to migrate existing price group prices to new price group
    }

    public class SalesChannelCollection : BaseEntityCollection<SalesChannel>
    {
        
    }
}
