/*
 * Typed collection of TorroZoMessage entities with no added members.
 */
namespace TorroZo.Common.Messaging
{
    public class TorroZoMessageCollection : BaseEntityCollection<TorroZoMessage>
    {
        
    }
}
