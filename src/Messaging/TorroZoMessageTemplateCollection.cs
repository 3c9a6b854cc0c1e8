/*
 * Typed collection of TorroZoMessageTemplate entities with no added members.
 */
namespace TorroZo.Common.Messaging
{
    public class TorroZoMessageTemplateCollection : BaseEntityCollection<TorroZoMessageTemplate>
    {
        
    }
}
