/*
 * Bundles the outcome of a user action with the user, contact and customer involved and their ids.
 * The constructor fills in any missing id from those objects.
 */
using TorroZo.Common.Customers;

namespace TorroZo.Common.Accounts
{
    public class UserActionResult
    {
        public UserActionResult(
            UserActionResultDescriber result = UserActionResultDescriber.GeneralFailure,
            long userId = 0,
            long contactId = 0,
            long customerId = 0,
            User user = null,
            Contact contact = null,
            Customer customer = null)
        {
            this.Result = result;
            this.User = user;
            this.Contact = contact;
            this.Customer = customer;
            // An id of 0 or less counts as absent and is taken from the objects instead. For
            // example, with userId 0 and a user whose LegacyId is 42, UserId becomes 42. ContactId
            // falls back to the contact's LegacyId, then to the user's AssociatedContactId.
            // CustomerId falls back to the customer, then the contact, then the user, and 0 when
            // all are null.
            this.UserId = userId <= 0 ? user?.LegacyId ?? 0 : userId;
            this.ContactId = contactId <= 0 ? contact?.LegacyId ?? user?.AssociatedContactId ?? 0 : contactId;
            this.CustomerId = customerId <= 0
                ? customer?.LegacyId ?? contact?.AssociatedCustomerId ?? user?.AssociatedCustomerId ?? 0
                : customerId;
        }

        public UserActionResultDescriber Result { get; set; }
        public long UserId { get; set; }
        public long ContactId { get; set; }
        public long CustomerId { get; set; }
        public User User { get; set; }
        public Contact Contact { get; set; }
        public Customer Customer { get; set; }
    }
}
