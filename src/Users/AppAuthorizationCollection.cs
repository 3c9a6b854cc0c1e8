/*
 * Typed collection of AppAuthorization entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class AppAuthorizationCollection : BaseEntityCollection<AppAuthorization>
{
}
