/*
 * Maps one link row in the Contacts_Accounts table, joining a contact to an account with an
 * association type and a creation time. The inherited Id and Status columns are left out of the
 * mapping.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("Contacts_Accounts", DefaultOrderByClauseInQuery = "contactId desc",
    ExcludedColumns = new[] { "Id", "Status" })]
public class ContactAccountAssociation : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ContactId")]
    public long ContactId { get; set; }

    [RestmeDbColumn(ColumnName = "AccountId")]
    public long AccountId { get; set; }

    [RestmeDbColumn(ColumnName = "EntityAssociationType")]
    public EntityAssociationType EntityAssociationType { get; set; }

    [RestmeDbColumn(ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }
}
