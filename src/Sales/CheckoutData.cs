/*
 * Carries every value one checkout submission needs, from contact details and optional account
 * creation through billing and shipping addresses, shipping, payment card and coupons to the item
 * collection and money totals. The type parameters tie Items to a concrete entity collection: TC
 * must be a BaseEntityCollection of T, so callers choose the item type and the collection type
 * together. The class holds data only and no member computes or checks another, so totals, ids and
 * flags stay exactly as the caller assigned them.
 */
using System.Collections.Generic;
using TorroZo.Common.Payments;

namespace TorroZo.Common.Sales;

/// <summary>
/// Every required member must be set in the object initializer or the code will not compile, while
/// id, flag and amount members fall back to 0, false or null when omitted.
/// </summary>
public class CheckoutData<T, TC>
    where T : BaseEntity
    where TC : BaseEntityCollection<T>
{
    // customer login & contact
    public required string ContactFirstName { get; set; }
    public required string ContactLastName { get; set; }
    public required string BusinessName { get; set; }
    public required string PrimaryEmail { get; set; }
    public required string ContactPhoneNumber { get; set; }

    // login when not logged-in
    public required string CreateUsername { get; set; }
    public required string CreateUserPassword { get; set; }
    /// <summary>
    /// Plain bool, so an omitted value reads as false, and nothing in this class ties it to the
    /// username and password members above.
    /// </summary>
    public bool CreateNewAccount { get; set; }

    public long AccountId { get; set; }
    public long CustomerId { get; set; }
    public long CustomerContactId { get; set; }
    public long CustomerUserId { get; set; }
    public long SiteId { get; set; }
    public long SalesChannelId { get; set; }
    public long CurrencyId { get; set; }
    /// <summary>
    /// Nullable, so null can stand apart from an explicit false, though the class itself gives null
    /// no meaning.
    /// </summary>
    public bool? SaveOrUpdateShippingAddress { get; set; }
    public bool? SaveOrUpdateBillingAddress { get; set; }
    /// <summary>
    /// Only a flag: this class neither copies the billing members from the shipping members nor
    /// compares them.
    /// </summary>
    public bool BillingAddressSameToShippingAddress { get; set; }
    public long BillingAddressId { get; set; }
    public required string BillingAddressLine1 { get; set; }
    public required string BillingAddressLine2 { get; set; }
    public required string BillingAddressLine3 { get; set; }
    public long BillingAddressCountryId { get; set; }
    public required string BillingAddressCityTown { get; set; }
    public required string BillingAddressStateProvince { get; set; }
    public required string BillingAddressCountry { get; set; }
    public required string BillingAddressPostcode { get; set; }
    public required string BillingAddressContactNumber { get; set; }
    public required string BillingAddressContactFirstName { get; set; }
    public required string BillingAddressContactMiddleName { get; set; }
    public required string BillingAddressContactLastName { get; set; }
    public required string BillingAddressContactFullName { get; set; }
    public required string BillingAddressContactEmail { get; set; }

    public long ShippingAddressId { get; set; }
    public required string ShippingAddressLine1 { get; set; }
    public required string ShippingAddressLine2 { get; set; }
    public required string ShippingAddressLine3 { get; set; }
    public long ShippingAddressCountryId { get; set; }
    public required string ShippingAddressCityTown { get; set; }
    public required string ShippingAddressStateProvince { get; set; }
    public required string ShippingAddressCountry { get; set; }
    public required string ShippingAddressPostcode { get; set; }
    public required string ShippingAddressContactNumber { get; set; }
    public required string ShippingAddressContactFirstName { get; set; }
    public required string ShippingAddressContactMiddleName { get; set; }
    public required string ShippingAddressContactLastName { get; set; }
    public required string ShippingAddressContactFullName { get; set; }
    public required string ShippingAddressContactEmail { get; set; }

    public long ShippingMethodId { get; set; }
    public long InventoryLocationId { get; set; }
    public long PaymentSolutionId { get; set; }
    public long PaymentMethodId { get; set; }

    public required string PaymentCardName { get; set; }
    public required string PaymentCardNumber { get; set; }
    public required string PaymentCardCvc { get; set; }
    public required string PaymentCardAddressTownCity { get; set; }
    public required string PaymentCardAddressStateProvince { get; set; }
    public required string PaymentCardAddressZipPostcode { get; set; }
    public required string PaymentCardAddressLine1 { get; set; }
    public required string PaymentCardAddressLine2 { get; set; }
    public required string PaymentCardAddressLine3 { get; set; }
    public required string PaymentCardAddressCountry { get; set; }

    public long PaymentCardCurrencyId { get; set; }
    public required string PaymentCardThreeLetterCode { get; set; }
    public PaymentCardFundingType PaymentCardFundingType { get; set; }
    public PaymentCardType PaymentCardType { get; set; }
    /// <summary>
    /// Month and year are separate ints with no range check here, so an unset card reads month 0
    /// and year 0.
    /// </summary>
    public int PaymentCardExpiryMonth { get; set; }
    public int PaymentCardExpiryYear { get; set; }
    public bool PaymentCardSaveDetails { get; set; }
    /// <summary>
    /// Must be assigned when the object is built, but an empty list is allowed.
    /// </summary>
    public required List<string> AppliedCouponCodes { get; set; }
    public required TC Items { get; set; }
    /// <summary>
    /// Total is stored rather than derived, so changing the subtotal, discount, shipping or charge
    /// members below does not update it.
    /// </summary>
    public decimal Total { get; set; }
    public decimal ItemsSubtotal { get; set; }
    public decimal ItemsSubtotalInclTax { get; set; }

    /// <summary>
    /// Discounts and charges come in pairs with and without tax, except ItemLevelDiscount, which
    /// has a single value.
    /// </summary>
    public decimal CheckoutLevelDiscount { get; set; }
    public decimal CheckoutLevelDiscountInclTax { get; set; }
    public decimal ItemLevelDiscount { get; set; }
    public decimal ShippingCostDiscount { get; set; }
    public decimal ShippingCostDiscountInclTax { get; set; }
    public decimal ShippingCost { get; set; }
    public decimal ShippingCostInclTax { get; set; }


    public decimal AdditionalPaymentCharge { get; set; }
    public decimal AdditionalPaymentChargeInclTax { get; set; }
    public required string CustomerNote { get; set; }
}
