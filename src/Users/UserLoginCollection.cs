/*
 * Typed collection of UserLogin with no added members.
 */
namespace TorroZo.Common.Users
{
    [GenerateInterface]
    public class UserLoginCollection: BaseEntityCollection<UserLogin>
    {
        
    }
}
