using TorroZo.Common.Restme;

namespace TorroZo.Common.Promotions;

/// <summary>
/// Filter for listing promotion codes, either by promotion or by a list of code strings.
/// </summary>
public class PromotionCodeFilter : BaseQuery
{
    public long PromotionId { get; set; }

    public long AccountId { get; set; }

    /// <summary>
    /// Required, so callers must supply a list, even an empty one.
    /// </summary>
    public required List<string> PromotionCodes { get; set; }

    public long SiteId { get; set; }

    public long SalesChannelId { get; set; }

    public EntityStatus Status { get; set; }

    /// <summary>
    /// Additional state filter of type PromotionCodeStatus, kept separate from the entity Status.
    /// </summary>
    public PromotionCodeStatus Sta { get; set; }
}
