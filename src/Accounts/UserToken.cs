/*
 * A named token value for a user and login provider, with generation and expiry times in UTC.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("user_tokens")]
    public class UserToken : BaseEntity
    {
        public UserToken()
        {
        }

        /// <summary>
        /// Sets only the user, provider and name, so Value stays null and both times read
        /// DateTime.MinValue until assigned.
        /// </summary>
        public UserToken(long userId, string loginProvider, string name)
        {
            UserId = userId;
            LoginProvider = loginProvider;
            Name = name;
        }

        [DbColumn] public long UserId { get; set; }
        [DbColumn] public string LoginProvider { get; set; }
        [DbColumn] public string Name { get; set; }
        [DbColumn] public string Value { get; set; }
        [DbColumn] public DateTime GeneratedOnUtc { get; set; }
        [DbColumn] public DateTime ExpiresOnUtc { get; set; }
    }
}
