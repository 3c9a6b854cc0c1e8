/*
 * Defines the sales quote stored in the SalesQuotes collection, with its line items held as a
 * separate collection. Money is kept in separate excl-tax and tax columns, and three read-only
 * properties at the end combine them. Those properties have no DbColumn and no setter, so they are
 * recomputed on every read. Display members such as operator, currency and customer names sit
 * beside the ids they belong to.
 */
using System;
using TorroZo.Common.Entities;
using TorroZo.Common.Payments;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Sales;

[RestmeDbCollection("SalesQuotes")]
[WorkflowEntity("Sales Quote")]
public class Quote : BaseEntity
{
    [DbColumn]
    public long AccountId { get; set; }
    
    [DbColumn]
    public long CustomerId { get; set; }
    
    [DbColumn]
    public long CustomerContactId { get; set; }
    
    [DbColumn] 
    public long SalesChannelId { get; set; }
    
    [DbColumn]
    public long ShippingAddressId { get; set; }
    
    [DbColumn]
    public long BillingAddressId { get; set; }
    
    [DbColumn]
    public long CurrencyId { get; set; }

    [DbColumn] 
    public long BaseCurrencyId { get; set; }
    
    [DbColumn]
    public decimal CurrencyRateToBaseCurrency { get; set; }

    [DbColumn]
    public required string CustomerVatNumber { get; set; }

    [DbColumn]
    public decimal ItemsSubtotalExclTax { get; set; }
    
    [DbColumn]
    public decimal ItemsSubtotalTax { get; set; }
    
    /// <summary>
    /// The item-level discount has only an excl-tax column, with no matching tax column.
    /// </summary>
    [DbColumn] 
    public decimal ItemLevelDiscountExclTax { get; set; }
    
    [DbColumn]
    public decimal QuoteLevelDiscountExclTax { get; set; }
    
    [DbColumn]
    public decimal QuoteLevelDiscountTax { get; set; }
    
    [DbColumn]
    public decimal ShippingCostExclTax { get; set; }
    [DbColumn]
    public decimal ShippingCostTax { get; set; }
    
    [DbColumn] 
    public decimal ShippingCostDiscountTax { get; set; }
    
    [DbColumn] 
    public decimal ShippingCostDiscountExclTax { get; set; }
    
    [DbColumn]
    public decimal PaymentAdditionalChargesExclTax { get; set; }
    
    [DbColumn]
    public decimal PaymentAdditionalChargesTax { get; set; }

    [DbColumn] 
    public decimal QuoteTotalExclTax { get; set; }
    
    [DbColumn]
    public decimal QuoteTotalTax { get; set; }
    
    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }
    
    [DbColumn]
    public DateTime UpdatedOnUtc { get; set; }
    
    [DbColumn]
    public DateTime ExpiresOnUtc { get; set; }

    [DbColumn]
    public long PaymentSolutionId { get; set; }
    
    [DbColumn]
    public long PaymentMethodId { get; set; }
    
    [DbColumn]
    public long CreatedByOperatorUserId { get; set; }
    
    [DbColumn]
    public long ShippingMethodId { get; set; }
    
    [DbColumn]
    public required string ShippingMethodName { get; set; }
    /// <summary>
    /// The item collection carries no DbColumn, unlike the members around it, so it is not marked
    /// as one of this entity's columns.
    /// </summary>
    public required QuoteItemCollection QuoteItems { get; set; }
    
    [DbColumn]
    public required string OperatorUserContactFirstName { get; set; }
    
    [DbColumn]
    public required string OperatorUserContactLastName { get; set; }
    
    [DbColumn]
    public required string CurrencyDisplay { get; set; }
    
    [DbColumn]
    public required string BaseCurrencyDisplay { get; set; }
    
    [DbColumn]
    public required string CurrencyThreeLetterCode { get; set; }
    
    [DbColumn]
    public required string CustomerName { get; set; }
    
    [DbColumn]
    public DateTime CustomerCreatedOnUtc { get; set; }
    
    [DbColumn]
    public required string CustomerContactFirstName { get; set; }
    
    [DbColumn]
    public required string CustomerContactLastName { get; set; }
    
    [DbColumn]
    public required string CustomerEmail { get; set; }
    
    [DbColumn]
    public required string CustomerContactEmail { get; set; }
    
    [DbColumn]
    public required string CustomerContactUserEmail { get; set; }
    
    [DbColumn]
    public required string CustomerContactUsername { get; set; }
    
    [DbColumn]
    public required string CustomerContactMobileNumber { get; set; }
    
    [DbColumn]
    public required string CustomerPhoneNumber { get; set; }
    
    [DbColumn]
    public PaymentSolutionType PaymentSolutionType { get; set; }

    /// <summary>
    /// Adds QuoteTotalExclTax and QuoteTotalTax, then subtracts the quote-level discount and the
    /// shipping discount, each with its tax part. For example, totals of 100 and 20, a quote
    /// discount of 10 and 2 and a shipping discount of 5 and 1 give 120 - 12 - 6 = 102. The
    /// item-level discount is not subtracted here, and nothing stops the result from going
    /// negative.
    /// </summary>
    public decimal QuoteTotal
    {
        get => (QuoteTotalExclTax + QuoteTotalTax)
               - (QuoteLevelDiscountExclTax + QuoteLevelDiscountTax)
               - (ShippingCostDiscountExclTax + ShippingCostDiscountTax);
    }

    /// <summary>
    /// Returns the excl-tax item discount unchanged, because no tax part is stored for it.
    /// </summary>
    public decimal ItemLevelDiscount
    {
        get => ItemLevelDiscountExclTax;
    }

    /// <summary>
    /// Adds the two quote-level discount parts, so 10 excl tax plus 2 tax gives 12. QuoteTotal
    /// subtracts this same sum.
    /// </summary>
    public decimal QuoteLevelDiscount
    {
        get => (QuoteLevelDiscountExclTax + QuoteLevelDiscountTax);
    }
}
