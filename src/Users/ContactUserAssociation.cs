/*
 * Maps one link row in the Contacts_Users table, joining a contact to a user with an association
 * type. Rows sort newest CreatedOnUtc first, and the inherited Id and Status columns are excluded.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("Contacts_Users", DefaultOrderByClauseInQuery = "CreatedOnUtc desc",
    ExcludedColumns = new[] { "Id", "Status" })]
public class ContactUserAssociation : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ContactId")]
    public long ContactId { get; set; }

    [RestmeDbColumn(ColumnName = "UserId")]
    public long UserId { get; set; }

    [RestmeDbColumn(ColumnName = "EntityAssociationType")]
    public EntityAssociationType EntityAssociationType { get; set; }

    [RestmeDbColumn(ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }
}
