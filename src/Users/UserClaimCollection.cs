/*
 * Collection of UserClaim with a shortcut that adds a claim from a type and value, leaving UserId
 * at 0.
 */
using System.Security.Claims;

namespace TorroZo.Common.Users
{
    [GenerateInterface]
    public class UserClaimCollection : BaseEntityCollection<UserClaim>
    {
        
        public void Add(string claimType,string claimValue)
        {
            Add(new UserClaim(claimType, claimValue));
        }
    }
}
