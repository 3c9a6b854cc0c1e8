/*
 * Links a user id to an external login provider and provider key, with an optional display name.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("user_logins")]
    public class UserLogin : BaseEntity
    {
        public UserLogin()
        {
        }

        /// <summary>
        /// The display name and user id are optional, and leaving out userId stores 0 until
        /// something assigns it.
        /// </summary>
        public UserLogin(string loginProvider, string providerKey, string providerDisplayName = null, long userId = 0)
        {
            LoginProvider = loginProvider;
            ProviderKey = providerKey;
            ProviderDisplayName = providerDisplayName;
            UserId = userId;
        }

        [DbColumn] public long UserId { get; set; }
        [DbColumn] public string LoginProvider { get; set; }
        [DbColumn] public string ProviderKey { get; set; }
        [DbColumn] public string ProviderDisplayName { get; set; }
    }
}
