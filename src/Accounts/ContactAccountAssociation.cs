/*
 * Join record that pairs a contact id with an account id, plus an association type and a UTC
 * creation time.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("Contacts_Accounts")]
    public class ContactAccountAssociation : BaseEntity
    {
        [DbColumn] public long ContactId { get; set; }
        [DbColumn] public long AccountId { get; set; }
        [DbColumn] public EntityAssociationType EntityAssociationType { get; set; }
        [DbColumn] public DateTime CreatedOnUtc { get; set; }
    }
}
