/*
 * Holds a user's sign-in identity under the collection "users": username and email with their
 * upper-case forms, and phone and confirmation flags. It also holds two-factor and lockout state,
 * a failed-access count, and links by id to a contact, account, owner account, customer and sales
 * channel, with copied names. A fresh concurrency stamp is generated for each new instance.
 */
using TorroZo.Common.Restme;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("users")]
    [WorkflowEntity("User")]
    public class User : BaseEntity
    {
        [DbColumn] public required string Username { get; set; }
        /// <summary>
        /// Worked out from Username on every read with ToUpperInvariant and has no setter, so "abc"
        /// reads back as "ABC" and a null Username gives null.
        /// </summary>
        [DbColumn] public string NormalizedUserName { get => Username?.ToUpperInvariant(); }
        [DbColumn] public required string Email { get; set; }
        [DbColumn] [WorkflowEntityField(WorkflowEntityFieldValueType.String)] public bool EmailConfirmed { get; set; }
        /// <summary>
        /// Follows Email the same way, upper-cased on each read, and null when Email is null.
        /// </summary>
        [DbColumn] public string NormalizedEmail { get => Email?.ToUpperInvariant(); }
        [DbColumn] public required string PhoneNumber { get; set; }
        [DbColumn] [WorkflowEntityField(WorkflowEntityFieldValueType.String)] public bool PhoneNumberConfirmed { get; set; }
        [DbColumn] [WorkflowEntityField(WorkflowEntityFieldValueType.DateTime)] public DateTime CreatedOnUtc { get; set; }
        [DbColumn] public bool TwoFactorEnabled { get; set; }
        /// <summary>
        /// Non-nullable, so an unset lockout end reads as DateTime.MinValue.
        /// </summary>
        [DbColumn] public DateTime LockoutEndDateUtc { get; set; }
        [DbColumn] public bool LockoutEnabled { get; set; }
        [DbColumn] public int AccessFailedCount { get; set; } = 0;
        [DbColumn] public long AssociatedContactId { get; set; } = 0;
        [DbColumn] public string AssociatedContactFirstName { get; set; }
        [DbColumn] public string AssociatedContactLastName { get; set; }
        [DbColumn] public long AssociatedAccountId { get; set; } = 0;
        [DbColumn] public long OwnerAccountId { get; set; } = 0;
        [DbColumn] public long AssociatedCustomerId { get; set; } = 0;
        [DbColumn] public required string AssociatedCustomerName { get; set; }
        [DbColumn] public long AssociatedSalesChannelId { get; set; } = 0;
        [DbColumn] public required string AssociatedSalesChannelName { get; set; }

        /// <summary>
        /// Each new instance gets its own GUID string unless a later assignment replaces it.
        /// </summary>
        [DbColumn] public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();
    }
}
