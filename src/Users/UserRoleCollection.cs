/*
 * Typed collection of UserRole with no added members.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    public class UserRoleCollection: BaseEntityCollection<UserRole>
    {
    }
}
