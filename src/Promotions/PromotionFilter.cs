/*
 * Holds criteria for listing promotions. It extends BaseQuery with account, site, channel,
 * date-window and associated-entity fields, plus an active-only switch.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Promotions;

public class PromotionFilter : BaseQuery
{
    public long AccountId { get; set; }

    public long SiteId { get; set; }

    public long SalesChannelId { get; set; }

    /// <summary>
    /// Nullable, unlike the long id fields, so the promotion type can be left unset instead of
    /// naming one enum member.
    /// </summary>
    public PromotionType? PromotionType { get; set; }

    public DateTime? StartFromUtc { get; set; }

    public DateTime? EndOnUtc { get; set; }

    public long AssociatedProductId { get; set; }

    public long AssociatedProductVariantId { get; set; }

    public long AssociatedCustomerGroupId { get; set; }

    public long AssociatedCountryId { get; set; }

    public long AssociatedShippingMethodId { get; set; }

    public long AssociatedPaymentSolutionId { get; set; }

    public bool ActiveOnly { get; set; }

    public ConditionComplex CondComplex { get; set; }
}
