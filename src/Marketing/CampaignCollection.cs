/*
 * Typed collection of Campaign entities, adding nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Marketing
{
    public class CampaignCollection : BaseEntityCollection<Campaign>
    {
        
    }
}
