/*
 * Holds a person's contact record: name parts, gender, birthday, job details, email and phone
 * numbers, and do-not-call and do-not-email flags. It also keeps links by id to an assigned user
 * and that user's contact, and to an associated user, account, customer, lead, opportunity and
 * owner account. Several of those links carry copied text beside the id, such as names, username,
 * email or user status. The class is tagged with the collection name "contacts" and the workflow
 * entity name "Contact".
 */
using TorroZo.Common.Restme;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("contacts")]
    [WorkflowEntity("Contact")]
    public class Contact : BaseEntity
    {
        [DbColumn] public string Salutation { get; set; }
        /// <summary>
        /// FirstName is the only required member, so an object initialiser must set it, while every
        /// other string here may stay null.
        /// </summary>
        [DbColumn] public required string FirstName { get; set; }
        [DbColumn] public string MiddleName { get; set; }
        [DbColumn] public string LastName { get; set; }
        [DbColumn] public Gender Gender { get; set; }
        /// <summary>
        /// Birthday and the two UTC timestamps are non-nullable DateTime values, so an unset one
        /// reads as DateTime.MinValue and not as null.
        /// </summary>
        [DbColumn] public DateTime Birthday { get; set; }
        [DbColumn] public string Occupation { get; set; }
        [DbColumn] public string Department { get; set; }
        [DbColumn] public string PrimaryEmail { get; set; }
        [DbColumn] public string HomePhoneNumber { get; set; }
        [DbColumn] public string WorkPhoneNumber { get; set; }
        [DbColumn] public string MobilePhoneNumber { get; set; }
        [DbColumn] public DateTime CreatedOnUtc { get; set; }
        [DbColumn] public DateTime LastUpdatedOnUtc { get; set; }
        [DbColumn] public long PhotoFileItemId { get; set; } = 0;
        [DbColumn] public bool DoNotCall { get; set; } = false;
        [DbColumn] public bool DoNotEmail { get; set; } = false;
        [DbColumn] public long AssignedToUserId { get; set; } = 0;
        [DbColumn] public long AssignedToUserContactId { get; set; } = 0;
        /// <summary>
        /// These names are plain properties stored on the contact itself, and nothing in this class
        /// keeps them in step with the record that AssignedToUserContactId points to.
        /// </summary>
        [DbColumn] public string AssignedToUserContactFirstName { get; set; }
        [DbColumn] public string AssignedToUserContactLastName { get; set; }
        [DbColumn] public long AssociatedUserId { get; set; } = 0;
        [DbColumn] public string AssociatedUsername { get; set; }
        [DbColumn] public string AssociatedUserEmail { get; set; }
        /// <summary>
        /// Starts at Unknown, the enum's 0 value, so a new contact reports Unknown until some code
        /// assigns a status.
        /// </summary>
        [DbColumn] public EntityStatus AssociatedUserStatus { get; set; } = EntityStatus.Unknown;
        [DbColumn] public long AssociatedAccountId { get; set; } = 0;
        [DbColumn] public long AssociatedCustomerId { get; set; } = 0;
        [DbColumn] public bool IsCustomerPrimaryContact { get; set; } = false;
        [DbColumn] public string AssociatedCustomerName { get; set; }
        [DbColumn] public long AssociatedLeadId { get; set; } = 0;
        [DbColumn] public long AssociatedOpportunityId { get; set; } = 0;
        [DbColumn] public long OwnerAccountId { get; set; } = 0;
    }
}
