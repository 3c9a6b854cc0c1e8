/*
 * Maps a claim type and value for a user to "UserClaims", excluding Status, with queries
 * defaulting to descending Id order.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    [RestmeTable("UserClaims", DefaultOrderByClauseInQuery = " Id desc ", ExcludedColumns = new[]
    {
        "Status"
    })]
    public class UserClaim : BaseEntity
    {
        public UserClaim()
        {
            
        }
        public UserClaim(long userId, string claimType,string claimValue)
        {
            UserId = userId;
            ClaimType = claimType;
            ClaimValue = claimValue;
        }
        // Leaves UserId at 0, so the claim points at no user until UserId is set.
        public UserClaim(string claimType,string claimValue)
        {
            ClaimType = claimType;
            ClaimValue = claimValue;
        }
        [RestmeDbColumn(RestmeDbColumnType.Long,ColumnAlias = "UserId")]
        public long UserId { get; set; }
       
        [RestmeDbColumn(RestmeDbColumnType.String,ColumnAlias =  "ClaimType")]
        public string ClaimType { get; set; }
       
        [RestmeDbColumn(RestmeDbColumnType.String,ColumnAlias = "ClaimValue")]
        public string ClaimValue { get; set; }
    }
}
