using TorroZo.Common.Accounts;
using TorroZo.Common.Customers;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Promotions;

/// <summary>
/// Represents a promotion code (coupon) that can be applied by customers on orders or products.
///
/// Context:
/// - Each code is associated with a promotion that defines discount type and criteria.
/// - Codes can be restricted to specific accounts, customers, or contacts.
/// - Usage limits control distribution.
/// - Codes snapshot campaign properties to preserve historical context and reporting accuracy.
///
/// Rules:
/// - PromotionId references the parent Promotion record.
/// - OnlyFor* identifiers restrict redemption to specific owner scope.
/// - Snapshot fields (site, dates, type, status, stacking flag) reflect campaign values.
/// </summary>
[RestmeDbCollection("Promotions_Codes")]
public class PromotionCode : BaseEntity
{
    /// <summary>Coupon code string used by customers to redeem the promotion.</summary>
    [DbColumn] public required string Code { get; set; }

    /// <summary>Parent promotion that defines discount logic and applicability scope.</summary>
    [DbColumn] public long PromotionId { get; set; }

    /// <summary>Maximum number of times this code can be redeemed.</summary>
    [DbColumn] public int UsageLimit { get; set; }

    /// <summary>Current number of times this code has been redeemed.</summary>
    [DbColumn] public int Usage { get; set; }
    

    /// <summary>Optional account restriction.</summary>
    [DbColumn] public long OnlyForAccountId { get; set; }

    /// <summary>Optional customer restriction.</summary>
    [DbColumn] public long OnlyForCustomerId { get; set; }

    /// <summary>Optional contact restriction.</summary>
    [DbColumn] public long OnlyForContactId { get; set; }

    /// <summary>UTC timestamp when this code was created.</summary>
    [DbColumn] public DateTime CreatedOnUtc { get; set; }

    /// <summary>Account this code belongs to.</summary>
    [DbColumn] public long AccountId { get; set; }

    /// <summary>Display name of the parent promotion.</summary>
    [DbColumn] public required string PromotionName { get; set; }

    /// <summary>Short description of the parent promotion.</summary>
    [DbColumn] public required string PromotionShortDescription { get; set; }

    /// <summary>Start of the validity window. Snapshot from the parent promotion.</summary>
    [DbColumn] public DateTime StartFromUtc { get; set; }

    /// <summary>End of the validity window. Snapshot from the parent promotion.</summary>
    [DbColumn] public DateTime EndOnUtc { get; set; }

    /// <summary>Promotion type. Snapshot from the parent promotion.</summary>
    [DbColumn] public PromotionType PromotionType { get; set; }

    /// <summary>Promotion status. Snapshot from the parent promotion.</summary>
    [DbColumn] public EntityStatus PromotionStatus { get; set; }

    /// <summary>
    /// Whether this code can be stacked with other promotions.
    /// Snapshot from parent promotion.
    /// </summary>
    [DbColumn] public bool CanBeAppliedWithOtherPromotions { get; set; }


    /// <summary>Site scope the code is valid for. Snapshot from the parent promotion.</summary>
    [DbColumn] public long SiteId { get; set; }

    /// <summary>Sales channel scope the code is valid for. Snapshot from the parent promotion.</summary>
    [DbColumn] public long SalesChannelId { get; set; }

    /// <summary>Shipping method scope the code is valid for. Snapshot from the parent promotion.</summary>
    [DbColumn] public long ShippingMethodId { get; set; }

    /// <summary>Country scope the code is valid for. Snapshot from the parent promotion.</summary>
    [DbColumn] public long CountryId { get; set; }

    /// <summary>Payment solution scope the code is valid for. Snapshot from the parent promotion.</summary>
    [DbColumn] public long PaymentSolutionId { get; set; }


    /// <summary>Display name of the OnlyFor account.</summary>
    [DbColumn] public required string OnlyForAccountName { get; set; }

    /// <summary>Display name of the OnlyFor customer.</summary>
    [DbColumn] public required string OnlyForCustomerName { get; set; }

    /// <summary>First name of the OnlyFor contact.</summary>
    [DbColumn] public required string OnlyForContactFirstName { get; set; }

    /// <summary>Last name of the OnlyFor contact.</summary>
    [DbColumn] public required string OnlyForContactLastName { get; set; }
}

/// <summary>
/// Typed collection of PromotionCode entities.
/// </summary>
public class PromotionCodeCollection : BaseEntityCollection<PromotionCode>
{
}
