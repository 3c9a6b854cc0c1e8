/*
 * Carries the outcome of a user action together with the user, contact and customer involved. When
 * an id argument is not positive, the constructor fills that id from the supplied objects.
 */
namespace TorroZo.Common.Users;

public class UserActionResult
{
    /// <summary>
    /// Initiate User Action response with defined values
    /// </summary>
    public UserActionResult(UserActionResultDescriber result = UserActionResultDescriber.GeneralFailure,
        long userId = 0,
        long contactId = 0,
        long customerId = 0,
        TorroZoUser user = null,
        Contact contact = null,
        Customers.Customer customer = null)
    {
        Result = result;
        User = user;
        Contact = contact;
        Customer = customer;
        // An explicit positive id wins over the one taken from the object, e.g. userId 5 with
        // user.LegacyId 9 gives 5.
        UserId = userId > 0 ? userId : user?.LegacyId ?? 0;
        // Falls back to contact.LegacyId, then to the user's AssociatedContactId, then to 0. A
        // supplied contact wins even if its LegacyId is 0.
        ContactId = contactId > 0
            ? contactId
            : contact != null
                ? contact.LegacyId
                : user?.AssociatedContactId ?? 0;

        // With customerId 0, no customer, a contact whose AssociatedCustomerId is 8, and a user
        // whose AssociatedCustomerId is 3, the result is 8.
        CustomerId = customerId > 0
            ? customerId
            : customer != null
                ? customer.LegacyId
                : contact != null
                    ? contact.AssociatedCustomerId
                    : user?.AssociatedCustomerId ?? 0;
    }

    public UserActionResultDescriber Result { get; set; }
    public long UserId { get; set; }
    public long ContactId { get; set; }
    public long CustomerId { get; set; }
    public TorroZoUser User { get; set; }
    public Contact Contact { get; set; }

    public Customers.Customer Customer { get; set; }
}
