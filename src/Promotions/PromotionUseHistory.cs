/*
 * Maps each promotion use to Promotions_UseHistory, recording the promotion and code IDs, the
 * customer and contact who used it, and the UTC time.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Promotions;

[RestmeDbCollection("Promotions_UseHistory")]
public class PromotionUseHistory : BaseEntity
{
    [DbColumn] public long PromotionId { get; set; }
    [DbColumn] public long PromotionCodeId { get; set; }
    [DbColumn] public long UsedByCustomerId { get; set; }
    [DbColumn] public long UsedByContactId { get; set; }

    [DbColumn] public DateTime UsedOnUtc { get; set; }
}

public class PromotionUseHistoryCollection : BaseEntityCollection<PromotionUseHistory>
{
}
