/*
 * Declares an inventory location entity, a subtype of EntityCategory with a required location
 * code, and its collection type.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Inventory
{
    [RestmeDbCollection("vw_InventoryLocations")]
    public class InventoryLocation : EntityCategory
    {
        [DbColumn]
        public required string LocationCode { get; set; }
    }

    public class InventoryLocationCollection : BaseEntityCollection<InventoryLocation>
    {
        
    }
}
