/*
 * Subscription plan tied to a product and variant, with an upgrade level. It stores the
 * subscription ids it can move to as comma-separated strings, with long-array views over them.
 */
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Subscriptions;

[RestmeDbCollection("Subscriptions")]
[WorkflowEntity("Subscription")]
public class Subscription : BaseEntity
{
    [DbColumn] public required string Name { get; set; }

    [DbColumn] public int UpgradeLevel { get; set; }

    [DbColumn] public long ProductId { get; set; }

    [DbColumn] public required string ProductVariantId { get; set; }

    [DbColumn] public required string UpgradeSubscriptionIdsInString { get; set; }

    [DbColumn] public required string DowngradeSubscriptionIdsInString { get; set; }

    /// <summary>
    /// Splits on commas, dropping empty parts, and converts each part with NumericUtils. For
    /// example, "3,,7" gives [3, 7] and "" gives []. Setting [3, 7] stores "3,7".
    /// </summary>
    public long[]? UpgradeSubscriptionIds
    {
        get => UpgradeSubscriptionIdsInString?
            .Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(NumericUtils.GetLongIntegerValueFromObject).ToArray();
        set => UpgradeSubscriptionIdsInString = string.Join(',', value!);
    }

    /// <summary>
    /// Same parsing and joining as UpgradeSubscriptionIds, applied to
    /// DowngradeSubscriptionIdsInString.
    /// </summary>
    public long[]? DowngradeSubscriptionIds
    {
        get => DowngradeSubscriptionIdsInString?
            .Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(NumericUtils.GetLongIntegerValueFromObject).ToArray();
        set => DowngradeSubscriptionIdsInString = string.Join(',', value!);
    }
}
