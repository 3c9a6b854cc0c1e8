/*
 * Maps one link row in the Contacts_Customers table, joining a contact to a customer with an
 * association type, a primary-contact flag and a creation time. The inherited Id and Status
 * columns are excluded, and rows sort by ContactId descending.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("Contacts_Customers", DefaultOrderByClauseInQuery = "ContactId desc",
    ExcludedColumns = new[] { "Id", "Status" })]
public class ContactCustomerAssociation : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ContactId")]
    public long ContactId { get; set; }

    [RestmeDbColumn(ColumnName = "CustomerId")]
    public long CustomerId { get; set; }

    [RestmeDbColumn(ColumnName = "EntityAssociationType")]
    public EntityAssociationType EntityAssociationType { get; set; }

    // IsPrimaryContact is kept per contact-customer link, so each pair of contact and customer
    // carries its own value.
    [RestmeDbColumn(ColumnName = "IsPrimaryContact")]
    public bool IsPrimaryContact { get; set; }

    [RestmeDbColumn(ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    // LegacyId is mapped onto ContactId, so setting LegacyId changes which contact the link points to.
    public override long LegacyId
    {
        get => ContactId;
        set => ContactId = value;
    }
}
