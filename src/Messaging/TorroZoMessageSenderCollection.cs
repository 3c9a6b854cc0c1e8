/*
 * Typed collection of TorroZoMessageSender entities with no added members.
 */
namespace TorroZo.Common.Messaging
{
    public class TorroZoMessageSenderCollection : BaseEntityCollection<TorroZoMessageSender>
    {
        
    }
}
