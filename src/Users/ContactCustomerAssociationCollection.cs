/*
 * Typed collection of ContactCustomerAssociation entities that adds nothing to
 * BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class ContactCustomerAssociationCollection : BaseEntityCollection<ContactCustomerAssociation>
{
}
