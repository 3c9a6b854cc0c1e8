/*
 * Defines the stored Customer record and its collection type. Besides its own name, contact, tax
 * and credit fields, a customer keeps copies of related data: the names of its owner and
 * associated accounts, its primary contact and user details, its sales channel and site, and its
 * default shipping, billing and premise address ids with their country ids and postcodes.
 * Properties tagged WorkflowEntityField are exposed to workflows under dotted keys such as
 * "customer.name". Every one of these tags uses the String value type, CreatedOnUtc included.
 * CustomerGroups is not declared as a column.
 */
using TorroZo.Common.Addresses;
using TorroZo.Common.Sales;
using TorroZo.Common.Workflows;
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Customers;

[RestmeDbCollection("customers")]
[WorkflowEntity("Customer", null)]
public class Customer : BaseEntity
{
    /// <summary>
    /// Each tag passes the value type, a flag, the dotted key, the property name, null, and the
    /// property name again. Using nameof keeps both name arguments correct if the property is
    /// renamed.
    /// </summary>
    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.name", nameof(Name), null, nameof(Name))]
    public required string Name { get; set; }

    /// <summary>
    /// The value is a DateTime, but the workflow tag gives it the String value type.
    /// </summary>
    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.createdOn", nameof(CreatedOnUtc), null, nameof(CreatedOnUtc))]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.city", nameof(City), null, nameof(City))]
    public required string City { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.country", nameof(Country), null, nameof(Country))]
    public required string Country { get; set; }

    /// <summary>
    /// Stored, but unlike Country it has no workflow tag.
    /// </summary>
    [DbColumn] public long CountryId { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.officePhone", nameof(OfficePhone), null, nameof(OfficePhone))]
    public required string OfficePhone { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.websiteUrl", nameof(WebsiteUrl), null, nameof(WebsiteUrl))]
    public required string WebsiteUrl { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.primaryEmail", nameof(PrimaryEmail), null, nameof(PrimaryEmail))]
    public required string PrimaryEmail { get; set; }

    [DbColumn] public long OwnerAccountId { get; set; }
    [DbColumn] public long AssociatedAccountId { get; set; }
    [DbColumn] public long AssociatedSalesChannelId { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.description", nameof(Description), null, nameof(Description))]
    public required string Description { get; set; }

    /// <summary>
    /// The tax, business type and credit fields have no workflow tag, so only the tagged properties
    /// above and below are exposed.
    /// </summary>
    [DbColumn] public required string BusinessTaxNumber { get; set; }
    [DbColumn] public bool BusinessTaxNumberVerified { get; set; }
    [DbColumn] public bool EuTaxReverseChargeAllowed { get; set; }
    [DbColumn] public CustomerBusinessType BusinessType { get; set; }

    [DbColumn] public required string CreditNote { get; set; }
    [DbColumn] public bool CreditNoteStatus { get; set; }

    [DbColumn] public required string OwnerAccountName { get; set; }
    [DbColumn] public required string AssociatedAccountName { get; set; }
    [DbColumn] public long AssociatedPrimaryContactId { get; set; }
    [DbColumn] public required string AssociatedPrimaryContactFirstName { get; set; }
    [DbColumn] public required string AssociatedPrimaryContactLastName { get; set; }
    [DbColumn] public required string AssociatedPrimaryContactEmail { get; set; }
    [DbColumn] public required string AssociatedPrimaryContactMobileNumber { get; set; }
    [DbColumn] public long AssociatedPrimaryUserId { get; set; }
    [DbColumn] public required string AssociatedPrimaryUsername { get; set; }
    [DbColumn] public required string AssociatedPrimaryUserEmail { get; set; }
    /// <summary>
    /// The three default address ids each pair with a country id below and a postcode further down.
    /// Only the postcodes carry workflow tags.
    /// </summary>
    [DbColumn] public long DefaultShippingAddressId { get; set; }
    [DbColumn] public long DefaultBillingAddressId { get; set; }
    [DbColumn] public long DefaultPremiseAddressId { get; set; }
    [DbColumn] public long DefaultShippingAddressCountryId { get; set; }
    [DbColumn] public long DefaultBillingAddressCountryId { get; set; }
    [DbColumn] public long DefaultPremiseAddressCountryId { get; set; }

    [DbColumn] public long AssociatedSiteId { get; set; }
    [DbColumn] public required string AssociatedSalesChannelName { get; set; }
    [DbColumn] public SalesChannelType AssociatedSalesChannelType { get; set; }

    [DbColumn] public required string AssociatedSiteName { get; set; }

    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.defaultShippingAddressPostcode",
        nameof(DefaultShippingAddressPostcode), null, nameof(DefaultShippingAddressPostcode))]
    public required string DefaultShippingAddressPostcode { get; set; }
    
    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.defaultBillingAddressPostcode",
        nameof(DefaultBillingAddressPostcode), null, nameof(DefaultBillingAddressPostcode))]
    public required string DefaultBillingAddressPostcode { get; set; }
    
    [DbColumn]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, true, "customer.defaultPremiseAddressPostcode",
        nameof(DefaultPremiseAddressPostcode), null, nameof(DefaultPremiseAddressPostcode))]
    public required string DefaultPremiseAddressPostcode { get; set; }
    
    /// <summary>
    /// Not declared as a column. Each entry pairs a long key with a string value.
    /// </summary>
    public required List<KeyValuePair<long, string>> CustomerGroups { get; set; }
}

public class CustomerCollection : BaseEntityCollection<Customer>
{
}
