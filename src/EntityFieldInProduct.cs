/*
 * Defines the row shape that links an entity field to an entity, stored under the
 * "EntityFields_ProductAttribute" collection name with a UTC last-update time.
 */
namespace TorroZo.Common
{
    [RestmeDbCollection("EntityFields_ProductAttribute")]
    public class EntityFieldInProduct : BaseEntity
    {
        #region Custom Properties

        [DbColumn]
        public Int64 EntityFieldId { get; set; }

        [DbColumn]
        public Int64 EntityId { get; set; }

        [DbColumn]
        public DateTime LastUpdatedOnUtc { get; set; }

        #endregion

        #region Constructors

        public EntityFieldInProduct()
        {
        }

        #endregion
    }
}
