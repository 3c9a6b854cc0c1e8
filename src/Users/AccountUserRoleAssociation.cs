/*
 * Maps rows of TorroZoAccounts_UsersInRoles, with Id and Status excluded from the mapping. Each
 * row ties an account and a user to a custom role id, a sales channel id, a site id and a system
 * role type.
 */
using TorroZo.Common.Accounts;

namespace TorroZo.Common.Users;

[RestmeTable(tableName: "TorroZoAccounts_UsersInRoles", ExcludedProperties = new[]{"Id", "Status"})]
public class AccountUserRoleAssociation : BaseEntity
{
  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "AccountId")]
  public long AccountId { get; set; }

  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "UserId")]
  public long UserId { get; set; }

  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "CustomRoleId")]
  public long CustomRoleId { get; set; }

  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "SalesChannelId")]
  public long SalesChannelId { get; set; }

  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "SiteId")]
  public long SiteId { get; set; }

  // This is the only column here without an explicit Int64 type; it holds an AccountUserRoleType
  // value.
  [RestmeDbColumn(columnName:"SystemRoleType")]
  public AccountUserRoleType SystemRoleType { get; set; }
}

public class AccountUserRoleAssociationCollection : BaseEntityCollection<AccountUserRoleAssociation>
{
}
