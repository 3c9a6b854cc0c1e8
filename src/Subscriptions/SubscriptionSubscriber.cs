/*
 * Subscriber record tied to an order item. It holds the subscribe time, the subscription and trial
 * period types, the period interval, cycle lengths and the next renewal time.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Subscriptions;

[RestmeDbCollection("Subscriptions_Subscribers")]
public class SubscriptionSubscriber : BaseEntity
{
    [DbColumn] public long AssociatedOrderItemId { get; set; }

    [DbColumn] public DateTime SubscribedOnUtc { get; set; }

    [DbColumn] public RecurringCyclePeriod SubscriptionPeriodType { get; set; }
    [DbColumn] public int SubscriptionPeriodInterval { get; set; }
    [DbColumn] public RecurringCyclePeriod TrialPeriodType { get; set; }
    [DbColumn] public int CycleMinimumLength { get; set; }
    [DbColumn] public int TrialCycleLength { get; set; }
    [DbColumn] public DateTime NextRenewalOnUtc { get; set; }
}
