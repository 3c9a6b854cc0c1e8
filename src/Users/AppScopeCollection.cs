/*
 * Typed collection of AppScope entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class AppScopeCollection : BaseEntityCollection<AppScope>
{
}
