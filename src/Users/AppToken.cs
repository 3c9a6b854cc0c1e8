/*
 * Maps one row of the AppTokens table. It holds an issued token's payload, reference id, status,
 * subject, timestamps and type. The token is linked to its app client and its authorization by
 * their ids. The inherited Status column is excluded, and the default order clause is empty.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("AppTokens", DefaultOrderByClauseInQuery = "", ExcludedColumns = new string[] { "Status" })]
public class AppToken : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ConcurrencyToken")]
    public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(ColumnName = "ExpiresOnUtc")]
    public DateTime ExpiresOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Payload")]
    public string Payload { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Properties")]
    public string Properties { get; set; }

    // RedemptionDate is a non-nullable DateTime, so a token with no redemption holds
    // default(DateTime) unless it is set.
    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "RedemptionDate")]
    public DateTime RedemptionDate { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "ReferenceId")]
    public string ReferenceId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "TokenStatus")]
    public string TokenStatus { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Subject")]
    public string Subject { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "AppClientId")]
    public long AppClientId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "AppAuthorizationId")]
    public long AppAuthorizationId { get; set; }

    // TokenType holds the AppTokenType enum; ParseAppTokenTypeHelper turns text such as
    // "refresh_token" into this type.
    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "TokenType")]
    public AppTokenType TokenType { get; set; }
}
