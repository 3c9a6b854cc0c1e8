/*
 * Maps a claim type and value held by a role to "RoleClaims", where queries default to descending
 * Id order.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    [RestmeTable("RoleClaims", DefaultOrderByClauseInQuery = "Id desc")]
    public class RoleClaim: BaseEntity
    {
        
        
        [RestmeDbColumn(RestmeDbColumnType.Long,ColumnAlias = "RoleId")]
        public long RoleId { get; set; }
       
        [RestmeDbColumn(RestmeDbColumnType.String,ColumnAlias = "ClaimType")]
        public string ClaimType { get; set; }
       
        [RestmeDbColumn(RestmeDbColumnType.String,ColumnAlias = "ClaimValue")]
        public string ClaimValue { get; set; }
    }
}
