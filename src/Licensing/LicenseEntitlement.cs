
/*
 * Declares the link between a license and a customer, with the order item it came from and
 * lifecycle timestamps. It also holds customer, license, owner and product fields alongside the
 * ids, plus its collection type.
 */
namespace TorroZo.Common.Licensing;

[RestmeDbCollection("Licenses_Entitlements")]
public class LicenseEntitlement : BaseEntity
{
    [DbColumn]
    public long LicenseId { get; set; }
    [DbColumn]
    public long CustomerId { get; set; }
    
    [DbColumn]
    public DateTime LicenseCreatedOnUtc { get; set; }
    
    [DbColumn]
    public long AssociatedOrderItemId { get; set; }
    
    /// <summary>
    /// These timestamps are non-nullable DateTime, so an event that never occurred holds
    /// DateTime.MinValue rather than null. Test for that value, not for null.
    /// </summary>
    [DbColumn]
    public DateTime LicenseDeactivatedOnUtc { get; set; }
    [DbColumn]
    public DateTime LicenseActivatedOnUtc { get; set; }
    [DbColumn]
    public DateTime LicenseTrialEndedOnUtc { get; set; }
    [DbColumn]
    public DateTime NextRenewalOnUtc { get; set; }
    [DbColumn]
    public DateTime LastRenewedOnUtc { get; set; }

    [DbColumn]
    public required string CustomerName { get; set; }
    [DbColumn]
    public required string LicenseName { get; set; }
    [DbColumn]
    public required string LicenseSysIdentifier { get; set; }
    
    [DbColumn]
    public long OwnerAccountId { get; set; }
    [DbColumn]
    public long AssociatedProductId { get; set; }
    [DbColumn]
    public long AssociatedProductVariantId { get; set; }
}

public class LicenseEntitlementCollection : BaseEntityCollection<LicenseEntitlement>
{
}
