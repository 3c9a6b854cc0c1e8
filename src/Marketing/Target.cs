/*
 * Declares the marketing target entity, which Lead extends, together with its collection type and
 * search query. Target properties carry DbColumn marks for stored columns. Many also carry
 * WorkflowEntityField marks that give a value type, a key under the target. prefix and a display
 * label. The six address-line properties carry only the workflow mark. The query combines owner,
 * status, assignment, contact-channel, campaign and creation-date filters.
 */
using TorroZo.Common.Accounts;

using TorroZo.Common.Workflows;

using TorroZo.Restme;

namespace TorroZo.Common.Marketing
{
    /// <summary>
    /// These attributes give the collection name Targets and the workflow entity name Target. Lead
    /// declares its own pair of the same attributes.
    /// </summary>
    [RestmeDbCollection("Targets")]
    [WorkflowEntity("Target")]
    public class Target : TorroZo.BaseEntity
    {
        /// <summary>
        /// CreatedOnUtc and UpdatedOnUtc are marked columns here, whereas three of the association
        /// classes leave CreatedOnUtc unmarked.
        /// </summary>
        [TorroZo.DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        
        [TorroZo.DbColumn]
        public DateTime UpdatedOnUtc { get; set; }
        
        [TorroZo.DbColumn] public required string Description { get; set; }
        [TorroZo.DbColumn]
        public ContactSalutation Salutation { get; set; }

        /// <summary>
        /// The arguments are the value type, a flag, the workflow key and its label. Name is the
        /// only field in this class that passes true as the flag.
        /// </summary>
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.firstName","First Name")]
        public required string FirstName { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.lastName","Last Name")]
        public required string LastName { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.middleName","Middle Name")]
        public required string MiddleName { get; set; }
        
        /// <summary>
        /// Non-nullable, so an unknown birth date holds DateTime.MinValue, not null.
        /// </summary>
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Date,false, "target.dob","Date Of Birth")]
        public DateTime BirthDate { get; set; }
        
        [TorroZo.DbColumn] public long PhotoFileItemId { get; set; }
        
        
        /// <summary>
        /// Required alongside FirstName, LastName and MiddleName. Nothing here builds Name from
        /// those parts, so it must be set directly.
        /// </summary>
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,true, "target.name","Name")]
        public required string Name { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.department","Department")]
        public required string Department { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Boolean,false, "target.doNotCall","Do Not Call")]
        public bool DoNotCall { get; set; }
        
        
        /// <summary>
        /// Paired with the OnUtc timestamp below. Nothing in this class keeps the flag and the time
        /// consistent; the same holds for the email pair.
        /// </summary>
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Boolean,false, "target.doNotCallRequestedByRecipient","Do Not Call Requested By Recipieent")]
        public bool DoNotCallRequestedByRecipient { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.DateTime,false, "target.doNotCallRequestedByRecipientOnUtc","Do Not Call Requested By Recipient On Date")]
        public DateTime DoNotCallRequestedByRecipientOnUtc { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Boolean,false, "target.doNotEmail","Do Not Email")]
        public bool DoNotEmail { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Boolean,false, "target.doNotEmailRequestedByRecipient","Do Not Email Requested By Recipient")]
        public bool DoNotEmailRequestedByRecipient { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.DateTime,false, "target.doNotEmailRequestedByRecipientOnUtc","Do Not Email Requeested By Recipient On Date")]
        public DateTime DoNotEmailRequestedByRecipientOnUtc { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.homePhoneNumber","Home Phone Number")]
        public required string HomePhoneNumber { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.workPhoneNumber","Work Phone Number")]
        public required string WorkPhoneNumber { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.mobilePhoneNumber","Mobile Phone Number")]
        public required string MobilePhoneNumber { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.faxNumber","Fax Number")]
        public required string FaxNumber { get; set; }
        
        
        [TorroZo.DbColumn] 
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.email","Email")]
        public required string Email { get; set; }
        
        /// <summary>
        /// Plain id references with no workflow mark. PrimaryAddressId is separate from the
        /// unmarked address-line strings further down.
        /// </summary>
        [TorroZo.DbColumn] public long PrimaryAddressId { get; set; }
        [TorroZo.DbColumn] public long OwnerAccountId { get; set; }
        
        /// <summary>
        /// The workflow key is target.associatedCampaignId, not target.campaignId, so workflow
        /// expressions must use that key. The label is the bare property name.
        /// </summary>
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Numeric,false, "target.associatedCampaignId","CampaignId")]
        public long CampaignId { get; set; }
        
        
        [TorroZo.DbColumn]
        [WorkflowEntityField(WorkflowEntityFieldValueType.Numeric,false, "target.assignedToUserId","AssignedToUserId")]
        public long AssignedToUserId { get; set; }
        /// <summary>
        /// Three id and status pairs, one each for the converted lead, customer and contact. An id
        /// that is never assigned holds 0.
        /// </summary>
        [TorroZo.DbColumn] public long ConvertedLeadId { get; set; }
        [TorroZo.DbColumn] public EntityStatus ConvertedLeadStatus { get; set; }
        [TorroZo.DbColumn] public long ConvertedCustomerId { get; set; }
        [TorroZo.DbColumn] public EntityStatus ConvertedCustomerStatus { get; set; }
        [TorroZo.DbColumn] public long ConvertedContactId { get; set; }
        [TorroZo.DbColumn] public EntityStatus ConvertedContactStatus { get; set; }
        
        /// <summary>
        /// Name fields for the linked campaign and assigned user, stored beside CampaignId and
        /// AssignedToUserId.
        /// </summary>
        [TorroZo.DbColumn] public  required string CampaignName { get; set; }
        
        [TorroZo.DbColumn] public  required string AssignedToUserContactFirstName { get; set; }
        [TorroZo.DbColumn] public  required string AssignedToUserContactLastName { get; set; }

        /// <summary>
        /// The address lines have a workflow mark but no DbColumn, so they are not among the marked
        /// columns. They are still required, so every initializer must set them.
        /// </summary>
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.addressLine1","TargetAddressLine1")]
        public required string TargetAddressLine1 { get; set; }
        
        
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.addressLine2","TargetAddressLine2")]
        public required string TargetAddressLine2 { get; set; }
        
        
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.addressLine3","TargetAddressLine3")]
        public required string TargetAddressLine3 { get; set; }
        
        
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false, "target.addressTownCity","TargetAddressTownCity")]
        public required string TargetAddressTownCity { get; set; }
        
        
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false,"target.addressZipPostCode", "TargetAddressZipPostCode")]
        public required string TargetAddressZipPostCode { get; set; }
        
        
        [WorkflowEntityField(WorkflowEntityFieldValueType.String,false,"target.addressCountry", "TargetAddressCountry")]
        public required string TargetAddressCountry { get; set; }
        
    }

    public class TargetCollection : BaseEntityCollection<Target>
    {
    }
    
    /// <summary>
    /// Filters for searching targets. The long ids default to 0, while the nullable flags can be
    /// null, true or false.
    /// </summary>
    public class TargetQuery : BaseQuery 
    {
        
        public long OwnerAccountId { get; set; }
        /// <summary>
        /// Required, so each TargetQuery initializer must supply a list, which may be empty.
        /// </summary>
        public required List<EntityStatus> TargetStatuses { get; set; }
        public long AssignedToUserId { get; set; }
        public bool AssignedToUserOnly { get; set; }
        public bool? IsConverted { get; set; }
        
        /// <summary>
        /// Each Has* and Allow* flag is a nullable bool, so null stays distinct from false.
        /// </summary>
        public bool? HasEmail { get; set; }
        public bool? HasMobile { get; set; }
        public bool? HasWorkPhone { get; set; }
        public bool? HasHomePhone { get; set; }
        public bool? AllowCalls { get; set; }
        public bool? AllowEmail { get; set; }
	    
        public long CampaignId { get; set; }
        
        /// <summary>
        /// Creation-date bounds, nullable like the other date ranges in these queries.
        /// </summary>
        public DateTime? CreatedOnUtcFrom { get; set; }
        public DateTime? CreatedOnUtcTo { get; set; }
    }
}
