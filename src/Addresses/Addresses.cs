/*
 * Models addresses and the accounts, contacts and customers that own them. One Address can name an
 * owner of each kind at once, holding each owner's id and name and nine per-owner default flags.
 * The three association entities store the same links as separate rows keyed by AddressId.
 * AddressQuery filters by owner, country, status, purpose and location, and AddressCollection
 * builds string index keys per customer or contact. AddressLocation stores an administrative area
 * per country, GeoName is an unmapped named point with coordinates, and PremiseLocation extends
 * Address with opening times and coordinates.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Customers;
using TorroZo.Common.Directory;
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Addresses;

[RestmeDbCollection("Addresses")]
public class Address : BaseEntity
{
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public required string ContactFullName { get; set; }
    [DbColumn] public required string ContactFirstName { get; set; }
    [DbColumn] public required string ContactMiddleName { get; set; }
    [DbColumn] public required string ContactLastName { get; set; }
    [DbColumn] public required string ContactPhoneNumber { get; set; }
    [DbColumn] public required string ContactEmail { get; set; }


    [DbColumn] public required string AddressLine1 { get; set; }
    [DbColumn] public required string AddressLine2 { get; set; }
    [DbColumn] public required string AddressLine3 { get; set; }
    [DbColumn] public required string TownCity { get; set; }
    [DbColumn] public required string ZipPostcode { get; set; }
    [DbColumn] public required string StateProvince { get; set; }
    [DbColumn] public required string Country { get; set; }
    [DbColumn] public long CountryId { get; set; }

    [DbColumn] public long StaticCopyOfAddressId { get; set; }
    [DbColumn] public bool IsStaticAddress { get; set; }

    [DbColumn] public long OwnerAccountId { get; set; }
    [DbColumn] public required string OwnerAccountName { get; set; }
    [DbColumn] public long OwnerContactId { get; set; }
    [DbColumn] public required string OwnerContactFirstName { get; set; }
    [DbColumn] public required string OwnerContactMiddleName { get; set; }
    [DbColumn] public required string OwnerContactLastName { get; set; }
    [DbColumn] public long OwnerCustomerId { get; set; }
    [DbColumn] public required string OwnerCustomerName { get; set; }

    /// <summary>
    /// Nine flags, one for each pairing of owner kind (account, contact, customer) with purpose
    /// (general, billing, shipping).
    /// </summary>
    [DbColumn] public bool IsDefaultAccountAddress { get; set; }
    [DbColumn] public bool IsDefaultAccountBillingAddress { get; set; }
    [DbColumn] public bool IsDefaultAccountShippingAddress { get; set; }
    [DbColumn] public bool IsDefaultContactAddress { get; set; }
    [DbColumn] public bool IsDefaultContactBillingAddress { get; set; }
    [DbColumn] public bool IsDefaultContactShippingAddress { get; set; }
    [DbColumn] public bool IsDefaultCustomerAddress { get; set; }
    [DbColumn] public bool IsDefaultCustomerBillingAddress { get; set; }
    [DbColumn] public bool IsDefaultCustomerShippingAddress { get; set; }

    [DbColumn] public required string CountryTwoLetterCode { get; set; }
    [DbColumn] public required string CountryThreeLetterCode { get; set; }
    [DbColumn] public bool IsShippingAddress { get; set; }
    [DbColumn] public bool IsBillingAddress { get; set; }
    [DbColumn] public bool IsPremiseAddress { get; set; }
}

public class AddressCollection : BaseEntityCollection<Address>
{
    /// <summary>
    /// Index keys are a prefix plus the id. Customer 42 gives "cus_42" and contact 42 gives
    /// "con_42", so the prefixes keep equal ids of the two kinds from clashing.
    /// </summary>
    public static string GetAddressesByCustomerIndexId(long customerId) => $"cus_{customerId}";
    public static string GetAddressesByContactIndexId(long contactId) => $"con_{contactId}";
}

public static class AddressExtensions
{
    /// <summary>
    /// True when any of the three owner ids is positive. For a null address each null-conditional
    /// access yields null, and a lifted comparison with null is false, so the result is false
    /// instead of an exception. Example: OwnerContactId 5 with the other two ids at 0 returns true.
    /// </summary>
    public static bool HasAtLeastOneOwner(this Address address) => address?.OwnerAccountId > 0 ||
                                                                   address?.OwnerContactId > 0 ||
                                                                   address?.OwnerCustomerId > 0;
}

public class AddressQuery : BaseQuery
{
    public bool RequireMatchAllOwners { get; set; } = false;
    public long OwnerAccountId { get; set; }
    public long OwnerContactId { get; set; }
    public long OwnerCustomerId { get; set; }
    public long CountryId { get; set; }
    public EntityStatus? Status { get; set; }
    public bool AccountAddressOnly { get; set; }
    public bool CustomerAddressOnly { get; set; }
    public bool ContactAddressOnly { get; set; }
    /// <summary>
    /// Required, so a list has to be supplied when the query is created. It may still be empty.
    /// </summary>
    public required List<AddressPurpose> AddressPurposes { get; set; }
    public long AddressLocationId { get; set; }
}

#region LinkedEntities

/// <summary>
/// Each row links one address to one account and flags whether it is that account's default
/// general, billing or shipping address. The contact and customer tables below have the same shape.
/// </summary>
[RestmeDbCollection("AddressOwners_Accounts")]
public class AddressAccountAssociation : BaseEntity
{
    [DbColumn] public long AddressId { get; set; }
    [DbColumn] public long AccountId { get; set; }
    [DbColumn] public bool IsDefault { get; set; }
    [DbColumn] public bool IsDefaultBilling { get; set; }
    [DbColumn] public bool IsDefaultShipping { get; set; }
}

[RestmeDbCollection("AddressOwners_Contacts")]
public class AddressContactAssociation : BaseEntity
{
    [DbColumn] public long AddressId { get; set; }
    [DbColumn] public long ContactId { get; set; }
    [DbColumn] public bool IsDefault { get; set; }
    [DbColumn] public bool IsDefaultBilling { get; set; }
    [DbColumn] public bool IsDefaultShipping { get; set; }
}

[RestmeDbCollection("AddressOwners_Customers")]
public class AddressCustomerAssociation : BaseEntity
{
    [DbColumn] public long AddressId { get; set; }
    [DbColumn] public long CustomerId { get; set; }
    [DbColumn] public bool IsDefault { get; set; }
    [DbColumn] public bool IsDefaultBilling { get; set; }
    [DbColumn] public bool IsDefaultShipping { get; set; }
}

#endregion

#region AddressLocations

[RestmeDbCollection("AddressLocations")]
public class AddressLocation : BaseEntity
{
    [DbColumn] public long CountryId { get; set; }
    [DbColumn] public required string ShortName { get; set; }
    [DbColumn] public int AdministrativeAreaLevel { get; set; }
    [DbColumn] public required string LongName { get; set; }
    [DbColumn] public bool IsTownCity { get; set; }
}

public class AddressLocationCollection : BaseEntityCollection<AddressLocation>
{
}

/// <summary>
/// Neither a BaseEntity nor marked for storage. Lat and Lng are decimal here, while PremiseLocation
/// holds its coordinates as double.
/// </summary>
public class GeoName
{
    public required string Name { get; set; }
    public decimal Lat { get; set; }
    public decimal Lng { get; set; }
    public required string AdminName1 { get; set; }
}

#endregion

/// <summary>
/// Inherits every mapped Address column. Its own properties carry no DbColumn, and its AccountId is
/// a separate property from the inherited OwnerAccountId.
/// </summary>
public class PremiseLocation : Address
{
    public long AccountId { get; set; }
    public PremiseType PremiseType { get; set; }
    public required TimePeriodCollection WeeklyOpeningTimes { get; set; }
    public required TimePeriodCollection HolidayClosures { get; set; }
    public double Longitude { get; set; }
    public double Latitude { get; set; }
}

public class PremiseLocationCollection : BaseEntityCollection<PremiseLocation>
{
}
