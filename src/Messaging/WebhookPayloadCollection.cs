/*
 * Typed collection of WebhookPayload entities with no added members.
 */
namespace TorroZo.Common.Messaging;

public class WebhookPayloadCollection : BaseEntityCollection<WebhookPayload>;
