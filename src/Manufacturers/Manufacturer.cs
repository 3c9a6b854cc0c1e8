
/*
 * Declares a manufacturer entity with a name, description, owning account, creation time and logo
 * reference fields, and its collection type.
 */
namespace TorroZo.Common.Manufacturers
{
    [RestmeDbCollection("Manufacturers")]
    public class Manufacturer : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        [DbColumn]
        public required string Description { get; set; }
        /// <summary>
        /// This is nullable, unlike the other ids here, so a manufacturer without a logo file can
        /// hold null instead of 0.
        /// </summary>
        [DbColumn]
        public long? LogoFileItemId { get; set; }
        [DbColumn]
        public required string LogoDirectAccessDomain { get; set; }
        [DbColumn]
        public required string LogoDirectAccessPath { get; set; } 
    }

    public class ManufacturerCollection : BaseEntityCollection<Manufacturer>
    {

    }

  
}
