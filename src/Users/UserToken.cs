/*
 * Maps a named token per user and login provider to "UserTokens", excluding Id and Status. UserId,
 * LoginProvider and Name are all flagged IsRestmePrimaryKey, which makes them a combined key, and
 * each token also holds a value, a generation time and an expiry time.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    [RestmeTable("UserTokens", ExcludedColumns = new[] {"Id","Status"})]
    public class UserToken : BaseEntity
    {
        public UserToken()
        {
            
        }
        
        public UserToken(long userId, string loginProvider, string name)
        {
            UserId = userId;
            LoginProvider = loginProvider;
            Name = name;
        }
       
        [RestmeDbColumn(RestmeDbColumnType.Long, IsRestmePrimaryKey = true, ColumnAlias = "UserId")]
        public long UserId { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.String, IsRestmePrimaryKey = true, ColumnAlias = "LoginProvider")]
        public string LoginProvider { get; set; }
        
        [RestmeDbColumn(RestmeDbColumnType.String, IsRestmePrimaryKey = true, ColumnAlias = "Name")]
        public string Name { get; set; }
        
        [RestmeDbColumn(RestmeDbColumnType.Text, ColumnAlias = "Value")]
        public string Value { get; set; }
        [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime, ColumnAlias = "GeneratedOnUtc")]
        public DateTime GeneratedOnUtc { get; set; }
        
       
        
        [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime, ColumnAlias =  "ExpiresOnUtc")]
        public DateTime ExpiresOnUtc { get; set; }

        // Lower-cases and trims the provider and name. For example, UserId 4, provider " Google "
        // and name "Reset" give "4_google_reset", and a null name gives "4_google_". Keys that
        // differ only in case or outer spaces therefore share one index id.
        public override string SearchIndexId
        {
            get { return $"{UserId}_{LoginProvider?.ToLower().Trim()}_{Name?.ToLower().Trim()}"; }
        }
    }
}
