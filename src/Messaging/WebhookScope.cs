/*
 * Maps one row of Webhooks_Scopes: the webhook id, a scope definition and its required criteria
 * text.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Messaging;

[RestmeDbCollection("Webhooks_Scopes")]
public class WebhookScope : BaseEntity
{
    [DbColumn] public long WebhookId { get; set; }
    [DbColumn] public WebhookScopeDefinition Scope { get; set; }
    [DbColumn] 
    public required string Criteria { get; set; }
}
