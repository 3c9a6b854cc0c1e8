/*
 * Typed collection of TorroZoMailServer entities with no added members.
 */
namespace TorroZo.Common.Messaging
{
    public class TorroZoMailServerCollection : BaseEntityCollection<TorroZoMailServer>
    {
        
    }
}
