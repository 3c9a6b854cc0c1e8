/*
 * Typed collection of SubscriptionSubscriber entities, with no members of its own.
 */
namespace TorroZo.Common.Subscriptions;

public class SubscriptionSubscriberCollection : BaseEntityCollection<SubscriptionSubscriber>
{
}
