/*
 * Maps a pairing of user id and role id to "UserRoles", with the Id column excluded.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    [RestmeTable("UserRoles",ExcludedColumns = new []{"Id"})]
    public class UserRole: BaseEntity
    {
       
        [RestmeDbColumn(RestmeDbColumnType.Long,ColumnAlias = "UserId")]
        public long UserId { get; set; }
      

      
        [RestmeDbColumn(RestmeDbColumnType.Long,ColumnAlias = "RoleId")]
        public long RoleId { get; set; } 
    }
}
