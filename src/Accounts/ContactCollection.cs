/*
 * A typed BaseEntityCollection of Contact items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class ContactCollection : BaseEntityCollection<Contact>
    {
    }
}
