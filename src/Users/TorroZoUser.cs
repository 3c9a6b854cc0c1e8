/*
 * Maps a user account to the "Users" table and registers it as the workflow entity "User", with
 * selected fields exposed to workflows through WorkflowEntityField. The normalized name and email
 * have no setters. They are always computed from Username and Email, so they follow those values
 * and cannot drift from them. Each new instance gets a fresh ConcurrencyStamp string. The
 * Associated* and OwnerAccountId columns carry IsRestmeExcludedColumn, which sets them apart from
 * the other columns.
 */
using Newtonsoft.Json;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Users;

[GenerateInterface]
[RestmeTable("Users", DefaultOrderByClauseInQuery = "Id desc")]
[WorkflowEntity("User")]
public class TorroZoUser : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "Username")]
    public string Username { get; set; }

    /// <summary>
    /// Upper-cases with the invariant culture, so "alice" becomes "ALICE" whatever the current
    /// culture is; a null Username gives null.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "NormalizedUserName")]
    public string NormalizedUserName
    {
        get { return Username?.ToUpperInvariant(); }
    }

    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "Email")]
    public string Email { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit, ColumnAlias = "EmailConfirmed")]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, false, null, "EmailConfirmed", null,
        "EmailConfirmed")]
    public bool EmailConfirmed { get; set; }
    /// <summary>
    /// Follows Email the same way; a null Email stays null.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "NormalizedEmail")]
    public string NormalizedEmail
    {
        get { return Email?.ToUpperInvariant(); }
    }

    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "PhoneNumber")]
    public string PhoneNumber { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit, ColumnAlias = "PhoneNumberConfirmed")]
    [WorkflowEntityField(WorkflowEntityFieldValueType.String, false, null, "PhoneNumberConfirmed", null,
        "PhoneNumberConfirmed")]
    public bool PhoneNumberConfirmed { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime, ColumnAlias = "CreatedOnUtc")]
    [WorkflowEntityField(WorkflowEntityFieldValueType.DateTime, false, null, "CreatedOnUtc", null, "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }
    /// <summary>
    /// Starts as a new GUID string for each instance created, so two new users never share a stamp.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "ConcurrencyStamp")]
    public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();
    [RestmeDbColumn(RestmeDbColumnType.Bit, ColumnAlias = "TwoFactorEnabled")]
    public bool TwoFactorEnabled { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime, ColumnAlias = "LockoutEndDateUtc")]
    public DateTime LockoutEndDateUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit, ColumnAlias = "LockoutEnabled")]
    public bool LockoutEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int, ColumnAlias = "AccessFailedCount")]
    public int AccessFailedCount { get; set; }

    /// <summary>
    /// These columns carry IsRestmeExcludedColumn = true, unlike the account columns above.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedContactId")]
    public long AssociatedContactId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.String, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedContactFirstName")]
    public string AssociatedContactFirstName { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.String, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedContactLastName")]
    public string AssociatedContactLastName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedAccountId")]
    public long AssociatedAccountId { get; set; }
   
    [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmeExcludedColumn = true,ColumnAlias = "OwnerAccountId")]
    public long OwnerAccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedCustomerId")]
    public long AssociatedCustomerId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.Text, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedCustomerName")]
    public string AssociatedCustomerName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedSalesChannelId")]
    public long AssociatedSalesChannelId { get; set; }

    
    [RestmeDbColumn(RestmeDbColumnType.String, IsRestmeExcludedColumn = true,ColumnAlias = "AssociatedSalesChannelName")]
    public string AssociatedSalesChannelName { get; set; }
}
