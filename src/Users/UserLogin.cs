/*
 * Maps an external login, given as a provider plus that provider's key, to a user in "UserLogins".
 * The Id column is excluded, and queries default to ordering by ProviderDisplayName.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    [RestmeTable("UserLogins", DefaultOrderByClauseInQuery = " ProviderDisplayName ", ExcludedColumns = new []{"Id"})]
    public class UserLogin: BaseEntity
    {
        public UserLogin()
        {
            
        }
       
        // The display name defaults to null and userId defaults to 0, so a login built without
        // them belongs to no user until UserId is set.
        public UserLogin(string loginProvider,string providerKey, string providerDisplayName = null, long userId = 0)
        {
            LoginProvider = loginProvider;
            ProviderKey = providerKey;
            ProviderDisplayName = providerDisplayName;
            UserId = userId;
            
        }
        
        
        [RestmeDbColumn(RestmeDbColumnType.Long, ColumnAlias = "UserId")]
        public long UserId { get; set; }
        
        [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "LoginProvider")]
        public string LoginProvider { get; set; }
        
        [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "ProviderKey")]
        public string ProviderKey { get; set; }
        
        [RestmeDbColumn(RestmeDbColumnType.String, ColumnAlias = "ProviderDisplayName")]
        public string ProviderDisplayName { get; set; }
    }
}
