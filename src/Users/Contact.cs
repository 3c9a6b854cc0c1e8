/*
 * Maps one row of the Contacts table and marks the class as a workflow entity named Contact.
 * Directly stored fields cover name parts, gender, birthday, job details, email and phone numbers,
 * contact preferences, a photo file id and timestamps. The remaining properties are tagged
 * Business_Entity_Identifier and carry no column name. They hold ids and display values for the
 * assigned user, the associated user, account, customer, lead and opportunity, plus the owner
 * account.
 */
using TorroZo.Common.Workflows;
using System;

namespace TorroZo.Common.Users;

[WorkflowEntity("Contact")]
[RestmeTable("Contacts", DefaultOrderByClauseInQuery = "Id desc")]
public class Contact : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Salutation")]
    public string Salutation { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "FirstName")]
    public string FirstName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "MiddleName")]
    public string MiddleName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "LastName")]
    public string LastName { get; set; }

    [RestmeDbColumn(ColumnName = "Gender")]
    public Gender Gender { get; set; }

    /// <summary>
    /// Birthday is a non-nullable DateTime, so an unknown birthday holds default(DateTime) rather
    /// than null.
    /// </summary>
    [RestmeDbColumn(ColumnName = "Birthday")]
    public DateTime Birthday { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Occupation")]
    public string Occupation { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Department")]
    public string Department { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "PrimaryEmail")]
    public string PrimaryEmail { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "HomePhoneNumber")]
    public string HomePhoneNumber { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "WorkPhoneNumber")]
    public string WorkPhoneNumber { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "MobilePhoneNumber")]
    public string MobilePhoneNumber { get; set; }

    /// <summary>
    /// CreatedOnUtc and LastUpdatedOnUtc are plain DateTime values, and nothing in this class sets
    /// them.
    /// </summary>
    [RestmeDbColumn(ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(ColumnName = "LastUpdatedOnUtc")]
    public DateTime LastUpdatedOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.BIGINT, ColumnName = "PhotoFileItemId")]
    public long PhotoFileItemId { get; set; }

    /// <summary>
    /// DoNotCall and DoNotEmail default to false, so a new contact allows both calls and email
    /// unless a caller sets these flags.
    /// </summary>
    [RestmeDbColumn(ColumnName = "DoNotCall")]
    public bool DoNotCall { get; set; }

    [RestmeDbColumn(ColumnName = "DoNotEmail")]
    public bool DoNotEmail { get; set; }

    /// <summary>
    /// From here on, every property uses the Business_Entity_Identifier column type and gives no
    /// ColumnName, unlike the fields above.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssignedToUserId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssignedToUserContactId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public string AssignedToUserContactFirstName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public string AssignedToUserContactLastName { get; set; }

    /// <summary>
    /// This group pairs the associated user's id with its username, email and EntityStatus.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssociatedUserId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public string AssociatedUsername { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public string AssociatedUserEmail { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public EntityStatus AssociatedUserStatus { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssociatedAccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssociatedCustomerId { get; set; }

    /// <summary>
    /// This flag sits beside the customer id and name; ContactCustomerAssociation also has an
    /// IsPrimaryContact column on the link row.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public bool IsCustomerPrimaryContact { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public string AssociatedCustomerName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssociatedLeadId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long AssociatedOpportunityId { get; set; }

    /// <summary>
    /// OwnerAccountId is the id of the account. This tells the system that the contact belongs to the account.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Business_Entity_Identifier)]
    public long OwnerAccountId { get; set; }
}
