
/*
 * Declares a license entity tied to a product and variant, with a name, a system identifier and an
 * owning account id, and its collection type.
 */
namespace TorroZo.Common.Licensing;

[RestmeDbCollection("Licenses")]
public class License : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }
    [DbColumn]
    public long AssociatedProductId { get; set; }
    [DbColumn]
    public long AssociatedProductVariantId { get; set; }
    [DbColumn]
    public required string SysIdentifier { get; set; }
    [DbColumn]
    public bool ChildLicenseCount { get; set; }
    [DbColumn]
    public long OwnerAccountId { get; set; }
}

public class LicenseCollection : BaseEntityCollection<License>
{
    
}
