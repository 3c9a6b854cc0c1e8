using TorroZo.Common.Directory;
using TorroZo.Restme;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Products;

/// <summary>
/// A price for one variant, purpose, tier group and quantity range, in one currency and measure
/// unit.
/// </summary>
[RestmeDbCollection("tier_prices"), WorkflowEntity("Product Price")]
public class TierPrice : BaseEntity
{
    [DbColumn]
    public long ProductVariantId { get; set; }

    [DbColumn]
    public long ProductId { get; set; }

    /// <summary>
    /// In the B2B tier pricing model, the price for a product can be set for use in
    /// various sales scenarios. The PricePurpose property indicates what scenario the price
    /// is being set for, such as Rent, Purchase or SubscriptionRecurring. If you are only
    /// supporting purchases and not rentals or other scenario, etc this can be set for all tier prices as Purchase.
    /// This allows multiple prices to be set for a single product according to the market each is
    /// being sold into.
    /// </summary>
    [DbColumn]
    public PricePurpose PricePurpose { get; set; }

    /// <summary>
    /// Quantity bounds for the tier. The query's OrderingQuantity selects the tier whose range
    /// contains it, for example 15 falls in a 10 to 49 tier.
    /// </summary>
    [DbColumn]
    public long MinimumOrderQuantity { get; set; }

    [DbColumn]
    public long MaximumOrderQuantity { get; set; }

    /// <summary>
    /// MeasureUnit
    /// I was left with three options MeasureUnitId, MeasureUnitPluralName 
    /// and MeasureUnitName, I chose MeasureUnitId since frontends
    /// won't need to retrieve most pieces of data again from the database 
    /// and they can use different caching strategies for this data as well.
    /// </summary>
    [DbColumn]
    public long MeasureUnitId { get; set; }
    /// <summary>
    /// Price
    /// </summary>
    [DbColumn]
    public decimal UnitPrice { get; set; }
    /// <summary>
    /// TierPriceGroup
    /// One product can have multiple tier prices associated to it,
    /// a test on the shopify Hydrogen Javascript compilation 
    /// showed that the start group was the group where
    /// all the non tiered prices are stored in a single tier, so the other groups
    /// are tiers based on the product quantity limit. This is to improve flexibility
    /// and to help from performance standpoint. This will also help us
    /// create different derivative tiers later on.
    /// https://shopify.dev/api/examples/pricing
    /// </summary>
    [DbColumn]
    public long TierPriceGroupId { get; set; }

    /// <summary>
    /// Currency
    /// </summary>
    [DbColumn]
    public long CurrencyId { get; set; }

    /// <summary>
    /// Unit names are copied for display next to MeasureUnitId, so they must be updated when the
    /// unit changes.
    /// </summary>
    [DbColumn]
    public required string MeasureUnitName { get; set; }

    [DbColumn]
    public string? MeasureUnitPluralName { get; set; }

    [DbColumn]
    public string? BaseMeasureUnitName { get; set; }

    /// <summary>
    /// The factor from this unit to the base unit, for example 12 for a dozen.
    /// </summary>
    [DbColumn]
    public decimal MeasureUnitVolumeToBaseUnit { get; set; }

    /// <summary>
    /// Holds the unit price before the last change, which lets a view show the old price.
    /// </summary>
    [DbColumn]
    public decimal PreviousUnitPrice { get; set; }

    #region Helpers for subscription products

    /// <summary>
    /// Created and updated times are stored in UTC.
    /// </summary>
    [DbColumn] 
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn] 
    public DateTime UpdatedOnUtc { get; set; }

    /// <summary>
    /// When using a tier price for a recurring subscription, this setting allows you to specific the number
    /// of day, weeks, months or years from the start of the subscription that the subscriber
    /// will be billed for. This is reset each and every bill cycle. Used in conjunction with the
    /// SubscriptionPeriodType
    /// </summary>
    [DbColumn]
    public RecurringCyclePeriod SubscriptionPeriodType { get; set; }

    /// <summary>
    /// When using a tier price for a recurring subscription, this setting allows you to specific the
    /// length of the period that the subscriber will be billed for. This is reset each and every
    /// bill cycle. Using this with PeriodType and a length of 1, you can set the subscriber to
    /// be billed monthly. Alternatively, using a period type of weeks and a length of 2 would bill
    /// the subscriber every 2 weeks or fortnightly.
    /// </summary>
    [DbColumn]
    public int SubscriptionPeriodInterval { get; set; }

    /// <summary>
    /// When using a tier price for a recurring subscription, this setting allows you to specific the minimum
    /// number of periods that the subscriber will be billed for. A subscriber will be charged each
    /// period until they have been charged this minimum number at which point they may or may
    /// not cancel their subscription should it be available to do so. This is useful when you have
    /// a minimum service to provide or to just set a minimum length on a contract or membership.
    /// </summary>
    [DbColumn]
    public int SubscriptionCycleMinimumLength { get; set; }

    /// <summary>
    /// When this value is not zero, it provides a way of having a trial period as part of the contract or membership.
    /// The value is the number of <see cref="SubscriptionTrialPeriodType"/>s the
    /// subscriber will gain access to the subscription service without paying. This treshold needs
    /// to be adhered to by the subscriber, or the subscription or membership may be canceled by
    /// the subscriber without fear of termination charges being applied.
    /// </summary>
    [DbColumn]
    public RecurringCyclePeriod SubscriptionTrialPeriodType { get; set; }

    /// <summary>
    /// When using a tier price for a recurring subscription, this setting allows you to specific the number
    /// of day, weeks, months or years that define the initial trial period of the subscription.
    /// This is used in conjunction with the TrialLength to provide a trial period at the start of the
    /// subscription. If this is price is included in a control module for a onetime purchase then
    /// they will gain immediate access to the review standard library content on the client front
    /// end. If the subscriber is also enrolled to view any additional protected content 
    /// </summary>
    [DbColumn]
    public int SubscriptionTrialCycleLength { get; set; }



    #endregion
}

public class TierPriceCollection : BaseEntityCollection<TierPrice>
{
}
