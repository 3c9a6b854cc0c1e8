/*
 * Typed collection of AppClient entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class AppClientCollection : BaseEntityCollection<AppClient>
{
}
