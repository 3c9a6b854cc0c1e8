/*
 * A collection of UserClaim with a shortcut that builds a claim from a type and value, leaving its
 * UserId at 0.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class UserClaimCollection : BaseEntityCollection<UserClaim>
    {
        public void Add(string claimType, string claimValue)
        {
            Add(new UserClaim(claimType, claimValue));
        }
    }
}
