/*
 * Template config holding an array of customer group ids, which every initializer must set.
 */
namespace TorroZo.Common.Messaging.MessageTemplateConfigs;

public class EmailMessageConfig
{
    public required long[] CustomerGroupIds { get; set; }
}
