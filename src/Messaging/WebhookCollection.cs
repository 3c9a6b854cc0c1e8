/*
 * Typed collection of Webhook entities, declared with an empty body.
 */
namespace TorroZo.Common.Messaging;

public class WebhookCollection : BaseEntityCollection<Webhook>;
