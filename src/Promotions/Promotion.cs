using TorroZo.Common;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Promotions;

/// <summary>
/// Represents an order or product level discount amount,
/// split into the amount excluding tax and the tax portion.
/// </summary>
public class DiscountAmount
{
    /// <summary>Monetary value excluding tax.</summary>
    public decimal AmountExclTax { get; set; }

    /// <summary>Calculated tax value applied on the discounted item or order.</summary>
    public decimal AmountTax { get; set; }
}

/// <summary>
/// Promotion campaign. Its scope IDs are copied as snapshots onto each PromotionCode, so editing
/// them here does not change codes that already exist.
/// </summary>
[RestmeDbCollection("Promotions")]
[WorkflowEntity("Promotion")]
public class Promotion : BaseEntity
{
    /// <summary> Display name of this promotion. </summary>
    [DbColumn] public required string Name { get; set; }

    /// <summary> Account that owns this promotion. </summary>
    [DbColumn] public long AccountId { get; set; }

    /// <summary> Site this promotion applies to. </summary>
    [DbColumn] public long SiteId { get; set; }

    /// <summary> Sales channel this promotion applies to (optional). </summary>
    [DbColumn] public long SalesChannelId { get; set; }

    /// <summary> Shipping method this promotion applies to. </summary>
    [DbColumn] public long ShippingMethodId { get; set; }

    /// <summary> Country restriction for this promotion (optional). </summary>
    [DbColumn] public long CountryId { get; set; }

    /// <summary> Payment solution this promotion applies to. </summary>
    [DbColumn] public long PaymentSolutionId { get; set; }

    /// <summary> Date from which the promotion becomes active. </summary>
    [DbColumn] public DateTime StartFromUtc { get; set; }

    /// <summary> Date from which the promotion expires. </summary>
    [DbColumn] public DateTime EndOnUtc { get; set; }

    /// <summary> Promotion type. </summary>
    [DbColumn] public PromotionType PromotionType { get; set; }

    /// <summary> Short description of the promotion. </summary>
    [DbColumn] public required string ShortDescription { get; set; }

    /// <summary> Long / full description of the promotion. </summary>
    [DbColumn] public required string FullDescription { get; set; }

    /// <summary> Whether a promotion code is required to activate this promotion. </summary>
    [DbColumn] public bool RequirePromotionCode { get; set; }

    /// <summary> Whether this promotion can be stacked with other promotions. </summary>
    [DbColumn] public bool CanBeAppliedWithOtherPromotions { get; set; }

    /// <summary>
    /// Enum name as text, computed on each read and never persisted.
    /// </summary>
    public string PromotionTypeTxt => PromotionType.ToString();

    /// <summary>
    /// Display names below are not DbColumns, so they are not stored with the promotion.
    /// </summary>
    public required string SiteName { get; set; }

    public required string SalesChannelName { get; set; }

    public required string ShippingMethodName { get; set; }

    public required string CountryName { get; set; }

    public required string PaymentSolutionName { get; set; }
}

/// <summary>
/// Typed collection of Promotion entities.
/// </summary>
public class PromotionCollection : BaseEntityCollection<Promotion>
{
}
