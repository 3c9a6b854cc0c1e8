using System;
using TorroZo.Common.Payments;
using TorroZo.Restme;
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Promotions;

/// <summary>
/// Criterion rows are stored in the Promotions_Criteria collection. Each Associated*Id narrows when
/// the promotion applies, and the Associated*Name columns copy display names so lists need no extra
/// lookups.
/// </summary>
[RestmeDbCollection("Promotions_Criteria")]
public class PromotionCriterion : BaseEntity
{
    /// <summary>
    /// Every criterion row belongs to one promotion, and GetAllCriteriaByPromotionIndexId keys its
    /// rows by this id.
    /// </summary>
    [DbColumn] public long PromotionId { get; set; }

    /// <summary>
    /// These are long ids, so an unset association reads as 0 rather than null.
    /// </summary>
    [DbColumn] public long AssociatedProductId { get; set; }

    [DbColumn] public long AssociatedProductVariantId { get; set; }
    [DbColumn] public long AssociatedCustomerGroupId { get; set; }

    [DbColumn] public long AssociatedSiteProductCategoryId { get; set; }

    /// <summary>
    /// Discounts are not usually applicable to clearance items hence the need to exclude them from all 
    /// promotions.
    /// </summary>
    [DbColumn] public long AssociatedExcludedProductCategoryId { get; set; }

    [DbColumn] public long AssociatedShippingMethodId { get; set; }


    /// <summary>
    /// How this amount is read depends on DiscountType. The same number can mean different things
    /// under different types.
    /// </summary>
    [DbColumn] public decimal Discount { get; set; }

    [DbColumn] public DiscountType DiscountType { get; set; }

    /// <summary>
    /// The minimum and maximum item quantities bound the cart item count. Both default to 0 when
    /// never assigned.
    /// </summary>
    [DbColumn] public int MinimumItemQuantity { get; set; }

    [DbColumn] public int MaximumItemQuantity { get; set; }

    /// <summary>
    /// The minimum and maximum order values bound the order total. The filter passes OrderValue to
    /// compare against them.
    /// </summary>
    [DbColumn] public decimal MinimumOrderValue { get; set; }

    [DbColumn] public decimal MaximumOrderValue { get; set; }


    /// <summary>
    /// Flag to determine if the system should look up the order history.
    /// </summary>
    [DbColumn]
    public bool HistoryOrderLookupRequired { get; set; }

    /// <summary>
    /// The lookup window is stored in UTC, which matches the Utc suffix used on every date column
    /// here.
    /// </summary>
    [DbColumn] public DateTime HistoryOrderLookupFromUtc { get; set; }

    [DbColumn] public DateTime HistoryOrderLookupToUtc { get; set; }

    /// <summary>
    /// The history count and value bounds are read alongside HistoryOrderLookupRequired and the
    /// lookup window.
    /// </summary>
    [DbColumn] public int MinimumHistoryOrderCount { get; set; }

    [DbColumn] public int MaximumHistoryOrderCount { get; set; }


    [DbColumn] public decimal MinimumHistoryOrderValue { get; set; }

    [DbColumn] public decimal MaximumHistoryOrderValue { get; set; }

    /// <summary>
    /// Additional Criteria is stored in a serialized form so that queries for this data aren't executed too often.
    /// This is mostly used for the cart item predicate checks hence the need for ultra fast checks
    /// </summary>
    [DbColumn]
    public required string AdditionalCriteriaInJson { get; set; }

    /// <summary>
    /// This will be the Identifier display name for all kind of view with including promotion criteria
    /// </summary>
    [DbColumn]
    public required string PromotionName { get; set; }

    /// <summary>
    /// This will be used to sign which kind of promotion are grouped in this criterion. The smallest factor we take into account 
    /// is the product. This can also later be extended to groups or categories, but for now, we are focusing on the product category 
    /// </summary>
    [DbColumn]
    public PromotionType PromotionType { get; set; }

    /// <summary>
    /// A flag to declare if the system should check for the validity of the promotion code before
    /// the promotions are applicable.
    /// </summary>

    [DbColumn] public bool RequirePromotionCode { get; set; }

    /// <summary>
    /// Account Identification setting for the promotion criteria. 
    /// Do not assign this for gift vouchers. This field will be synced from the promotion settings.
    /// </summary>

    [DbColumn]
    public long AccountId { get; set; }
    
    /// <summary>
    /// A site id kept next to AccountId, so criteria can be scoped per site.
    /// </summary>
    [DbColumn]
    public long AssociatedSiteId { get; set; }

    /// <summary>
    /// Usually the sales channel used by the contact to purhcase the product
    /// </summary>

    [DbColumn]
    public long AssociatedSalesChannelId { get; set; }

    /// <summary>
    /// The name of the sales channel for navigation purpose on purpose
    /// </summary>

    [DbColumn]
    public required string AssociatedSalesChannelName { get; set; }

    /// <summary>
    /// The name of the shippign method for navigation purpose on purpose
    /// </summary>
    [DbColumn]
    public required string AssociatedShippingMethodName { get; set; }

    /// <summary>
    /// Usually the delivery country id of the purchaser
    /// </summary>

    [DbColumn]
    public long AssociatedCountryId { get; set; }

    /// <summary>
    /// Country Name for the navigation.
    /// Nothing to do with the function at hand
    /// </summary>

    [DbColumn]
    public required string AssociatedCountryName { get; set; }

    /// <summary>
    /// the payment method choice of the contact, usually stores accepting the deposit payment
    /// vouchers 
    /// </summary>

    [DbColumn]
    public long AssociatedPaymentSolutionId { get; set; }

    /// <summary>
    /// Stored beside AssociatedPaymentSolutionId, so a criterion can match on the type alone.
    /// </summary>
    [DbColumn]
    public PaymentSolutionType AssociatedPaymentSolutionType { get; set; }

    /// <summary>
    /// The promotion start and end are stored in UTC. The ActiveOnly filter compares against this
    /// window and the status.
    /// </summary>
    [DbColumn]
    public DateTime PromotionStartOnUtc { get; set; }
    
    [DbColumn]
    public DateTime PromotionEndOnUtc { get; set; }

    [DbColumn]
    public required string PromotionShortDescription { get; set; }

    /// <summary>
    /// A copy of the promotion's status, kept so criteria can be filtered without loading the
    /// promotion.
    /// </summary>
    [DbColumn]
    public EntityStatus PromotionStatus { get; set; }

    [DbColumn]
    public required string ProductName { get; set; }
    
    [DbColumn]
    public required string AssociatedCustomerGroupName { get; set; }

    [DbColumn]
    public required string VariantName { get; set; }

    [DbColumn]
    public required string SiteProductCategoryName { get; set; }

    [DbColumn]
    public required string AssociatedExcludedProductCategoryName { get; set; }

    /// <summary>
    /// This is not a column. Every get deserializes AdditionalCriteriaInJson again, so a change to
    /// the returned object is lost unless it is assigned back. Setting null stores null JSON even
    /// though the column is marked required.
    /// </summary>
    public PromotionAdditionalCriteria? AdditionalCriteria
    {
        get => AdditionalCriteriaInJson?.JsonDeserialize<PromotionAdditionalCriteria>();
        set =>
            AdditionalCriteriaInJson = value?.JsonSerialize();
    }

    /// <summary>
    /// Gives the enum member name, for example "Percentage" when that member is set, so views can
    /// show it as text.
    /// </summary>
    public string DiscountTypeTxt
    {
        get => DiscountType.ToString();
    }
}

/// <summary>
/// Criteria lookup filter. Id fields of 0 mean unset because they are not nullable.
/// RequirePromotionCode is nullable so it can mean "either".
/// </summary>
public class PromotionCriterionFilter : BaseQuery
{
    public long AccountId { get; set; }
    public long PromotionId { get; set; }
    public long AssociatedProductId { get; set; }
    public long AssociatedProductVariantId { get; set; }
    public long AssociatedCustomerGroupId { get; set; }
    /// <summary>
    /// A decimal, while the criterion quantity bounds are int.
    /// </summary>
    public decimal ItemOrderQuantity { get; set; }
    public decimal OrderValue { get; set; }
    public bool? RequirePromotionCode { get; set; }
    public bool ActiveOnly { get; set; }
}

/// <summary>
/// The static helpers build cache or index keys. The prefixes keep account, promotion and customer
/// group keys apart, for example account 42 gives "acc_42" and promotion 42 gives "prom_42".
/// </summary>
public class PromotionCriterionCollection : BaseEntityCollection<PromotionCriterion>
{
    public static string GetAllCriteriaByAccountIndexId(long accountId)
    {
        return $"acc_{accountId}";
    }

    public static string GetAllCriteriaByPromotionIndexId(long promotionId)
    {
        return $"prom_{promotionId}";
    }

    public static string GetAllCriteriaByCustomerGroupIndexId(long customerGroupId)
    {
        return $"cus_{customerGroupId}";
    }
}
