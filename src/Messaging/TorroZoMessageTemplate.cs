/*
 * Maps a reusable message template of the MessageTemplates collection. It holds title and content
 * with a content source and HTML flag, a JSON config string, type, purpose, sender, and the raw
 * recipient, Cc and Bcc strings. It also holds ids and names of the related account, operator,
 * site, sales channel, sender and workflow task, stage and definition. Three getters turn the raw
 * address strings into lists on every read, and IsDocument classifies the type. Webhook derives
 * from this class, storing its HTTP method in MessageTitle and its endpoint in
 * RecipientAddressesInString.
 */
using System.Net.Mail;

namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("MessageTemplates")]
    public class TorroZoMessageTemplate : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public required string MessageTitle { get; set; }
        [DbColumn]
        public required string MessageContent { get; set; }
        [DbColumn]
        public required string MessageContentSource { get; set; }
        [DbColumn]
        public bool IsHtmlContent { get; set; }
        /// <summary>
        /// TemplateJsonConfig is stored as plain text; this class never parses it.
        /// </summary>
        [DbColumn]
        public required string TemplateJsonConfig { get; set; }
        [DbColumn]
        public TorroZoMessageType MessageType { get; set; }
        [DbColumn]
        public TorroZoMessagePurpose MessagePurpose { get; set; }
        [DbColumn]
        public long MessageSenderId { get; set; }
        [DbColumn]
        public required string RecipientAddressesInString { get; set; }
        [DbColumn]
        public required string CcAddressesInString { get; set; }
        [DbColumn]
        public required string BccAddressesInString { get; set; }
        public List<string> RecipientAddresses
        {
            get
            {
                // When the stored string fails IsNotNullOrEmpty, an empty list comes back and
                // nothing is split.
                if (!RecipientAddressesInString.IsNotNullOrEmpty())
                    return new List<string>();

                var recipients = new List<string>();

                var recipientAddresses = RecipientAddressesInString.Split(new[] { ',', ';' });

                if (MessageType == TorroZoMessageType.Email)
                {
                    foreach (var emailAddress in recipientAddresses)
                    {
                        MailAddress? address = null;
                        try
                        {
                            // Parsing failures are caught and ignored, leaving address null so the
                            // check below skips that piece.
                            address = new MailAddress(emailAddress);
                        }
                        catch {}

                        // The == true comparison treats a null address from a failed parse the
                        // same as an empty one.
                        if (address?.Address.IsNotNullOrEmpty() == true)
                        {
                            recipients.Add(emailAddress);
                        }
                    }
                }
                else
                {
                    recipients = recipientAddresses.ToList();
                }
                return recipients;
            }
        }
        /// <summary>
        /// Same parsing rules as RecipientAddresses, over CcAddressesInString.
        /// </summary>
        public List<string> CcAddresses
        {
            get
            {
                if (!CcAddressesInString.IsNotNullOrEmpty())
                    return new List<string>();

                var recipients = new List<string>();
                var recipientAddresses = CcAddressesInString.Split(new[] { ',', ';' });
                if (MessageType == TorroZoMessageType.Email)
                {
                    foreach (var emailAddress in recipientAddresses)
                    {
                        MailAddress? address = null;
                        try
                        {
                            address = new MailAddress(emailAddress);
                        }
                        catch {}

                        if (address?.Address.IsNotNullOrEmpty() == true)
                        {
                            recipients.Add(emailAddress);
                        }
                    }
                }
                else
                {
                    recipients = recipientAddresses.ToList();
                }
                return recipients;
            }
        }
        /// <summary>
        /// Same rules over BccAddressesInString; all three getters repeat one routine, so a parsing
        /// change must be made in each of them and in the matching getters of TorroZoMessage.
        /// </summary>
        public List<string> BccAddresses
        {
            get
            {
                if (!BccAddressesInString.IsNotNullOrEmpty())
                    return new List<string>();

                var recipients = new List<string>();

                var recipientAddresses = BccAddressesInString.Split(new[] { ',', ';' });

                if (MessageType == TorroZoMessageType.Email)
                {
                    foreach (var emailAddress in recipientAddresses)
                    {
                        MailAddress? address = null;
                        try
                        {
                            address = new MailAddress(emailAddress);
                        }
                        catch {}

                        if (address?.Address.IsNotNullOrEmpty() == true)
                        {
                            recipients.Add(emailAddress);
                        }
                    }
                }
                else
                {
                    recipients = recipientAddresses.ToList();
                }
                return recipients;
            }
        }
        /// <summary>
        /// A stored flag only; nothing in this class uses it when building the address lists.
        /// </summary>
        [DbColumn]
        public bool IndividualMessageToRecipient { get; set; }

        /// <summary>
        /// These id columns are plain longs and default to 0 when not assigned.
        /// </summary>
        [DbColumn]
        public long OperatorTemplateForUserId { get; set; }
        [DbColumn]
        public long SiteId { get; set; }
        [DbColumn]
        public long SalesChannelId { get; set; }
        [DbColumn] 
        public long AssociatedWorkflowTaskId { get; set; }
        [DbColumn]
        public required string SystemDefinedActionId { get; set; }
        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public required string AccountName { get; set; }
        [DbColumn]
        public required string OperatorUserContactFirstName { get; set; }
        [DbColumn]
        public required String OperatorUserContactLastName { get; set; }
        [DbColumn]
        public required String OperatorUsername { get; set; }
        [DbColumn]
        public required string SiteName { get; set; }
        [DbColumn]
        public required string SalesChannelName { get; set; }
        [DbColumn]
        public required string MessageSenderName { get; set; }
        [DbColumn] 
        public required string MessageSenderAddress { get; set; }
        [DbColumn]
        public TorroZoMessageSenderType MessageSenderType { get; set; }
        [DbColumn]
        public TorroZo.Common.Workflows.WorkflowTaskType AssociatedWorkflowTaskType { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowTaskName { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowStageName { get; set; }
        [DbColumn]
        public long AssociatedWorkflowStageId { get; set; }

        [DbColumn]
        public TorroZo.Common.Workflows.WorkflowExecutionTriggerType AssociatedWorkflowStageExecutionTriggerType 
            { get; set; }

        [DbColumn]
        public required string AssociatedWorkflowDefinitionName { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowSystemDefinitionFullClassName { get; set; }
        [DbColumn] 
        public long AssociatedWorkflowDefinitionId { get; set; }

        /// <summary>
        /// Html and Pdf types count as documents, while every other type, Email included, does not;
        /// the list is built anew on each read.
        /// </summary>
        public bool IsDocument => new List<TorroZoMessageType>() { TorroZoMessageType.Html, TorroZoMessageType.Pdf }.Contains(MessageType);
    }
}
