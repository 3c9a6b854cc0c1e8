/*
 * Typed collection of RoleClaim with no added members.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    public class RoleClaimCollection: BaseEntityCollection<RoleClaim>
    {
        
    }
}
