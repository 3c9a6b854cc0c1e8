/*
 * Maps one row of the AppAuthorizations table for the Restme data layer. Each row ties a subject
 * and an app client to a user and an account, with text fields for status, type, properties and
 * scopes. Rows sort newest Id first by default, and the inherited Status column is left out of the
 * mapping.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("AppAuthorizations", DefaultOrderByClauseInQuery = "Id desc", ExcludedColumns = new[] { "Status" })]
public class AppAuthorization : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ConcurrencyToken")]
    public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Subject")]
    public string Subject { get; set; } = null;

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "AuthStatus")]
    public string AuthStatus { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Type")]
    public string Type { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "AuthorizedUserId")]
    public long AuthorizedUserId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "AuthorizedTorroZoAccountId")]
    public long AuthorizedTorroZoAccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "AppClientId")]
    public long AppClientId { get; set; }

    [RestmeDbColumn(ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    // CreationDate has no column attribute of its own; it reads and writes CreatedOnUtc, so both
    // names share one stored value.
    public DateTime CreationDate
    {
        get => CreatedOnUtc;
        set => CreatedOnUtc = value;
    }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Properties")]
    public string Properties { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Scopes")]
    public string Scopes { get; set; }
}
