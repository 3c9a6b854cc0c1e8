/*
 * Typed collection of WebhookScope entities with no added members.
 */
namespace TorroZo.Common.Messaging;

public class WebhookScopeCollection : BaseEntityCollection<WebhookScope>;
