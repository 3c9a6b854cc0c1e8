/*
 * A typed BaseEntityCollection of ContactCustomerAssociation items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class ContactCustomerAssociationCollection : BaseEntityCollection<ContactCustomerAssociation>
    {
    }
}
