/*
 * Typed collection of UserToken with no added members.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    public class UserTokenCollection: BaseEntityCollection<UserToken>
    {
    }
}
