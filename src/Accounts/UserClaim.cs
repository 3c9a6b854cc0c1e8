/*
 * A claim type and value attached to a user id, with constructors for building it with or without
 * that id.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("user_claims")]
    public class UserClaim : BaseEntity
    {
        public UserClaim()
        {
        }

        public UserClaim(long userId, string claimType, string claimValue)
        {
            UserId = userId;
            ClaimType = claimType;
            ClaimValue = claimValue;
        }

        /// <summary>
        /// Leaves UserId at 0, and UserClaimCollection.Add(string, string) builds claims through
        /// this constructor.
        /// </summary>
        public UserClaim(string claimType, string claimValue)
        {
            ClaimType = claimType;
            ClaimValue = claimValue;
        }

        [DbColumn] public long UserId { get; set; }
        [DbColumn] public string ClaimType { get; set; }
        [DbColumn] public string ClaimValue { get; set; }
    }
}
