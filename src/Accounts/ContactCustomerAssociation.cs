/*
 * Join record that pairs a contact with a customer. It notes the association type, whether this
 * contact is the customer's primary contact, and a UTC creation time.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("Contacts_Customers")]
    public class ContactCustomerAssociation : BaseEntity
    {
        [DbColumn] public long ContactId { get; set; }
        [DbColumn] public long CustomerId { get; set; }
        [DbColumn] public EntityAssociationType EntityAssociationType { get; set; }
        [DbColumn] public bool IsPrimaryContact { get; set; }
        [DbColumn] public DateTime CreatedOnUtc { get; set; }
    }
}
