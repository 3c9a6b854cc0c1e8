/*
 * Typed collection of AppToken entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class AppTokenCollection : BaseEntityCollection<AppToken>
{
}
