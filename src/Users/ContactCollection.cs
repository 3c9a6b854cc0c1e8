/*
 * Typed collection of Contact entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class ContactCollection : BaseEntityCollection<Contact>
{
}
