/*
 * Join record that pairs a contact id with a user id, plus an association type and a UTC creation
 * time.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("Contacts_Users")]
    public class ContactUserAssociation : BaseEntity
    {
        [DbColumn] public long ContactId { get; set; }
        [DbColumn] public long UserId { get; set; }
        [DbColumn] public EntityAssociationType EntityAssociationType { get; set; }
        [DbColumn] public DateTime CreatedOnUtc { get; set; }
    }
}
