/*
 * Gives sales channels their own category type, stored in sales_channel_categories, which reuses
 * every member of Category unchanged.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Sales
{
    [RestmeDbCollection("sales_channel_categories")]
    public class SalesChannelCategory : Category
    {
        
    }

    public class SalesChannelCategoryCollection : BaseEntityCollection<SalesChannelCategory>
    {
        
    }
}
