/*
 * Typed collection of Subscription entities, with no members of its own.
 */
namespace TorroZo.Common.Subscriptions;

public class SubscriptionCollection : BaseEntityCollection<Subscription>
{
}
