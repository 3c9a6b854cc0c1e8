/*
 * Maps one message of the Messages collection. It holds type and purpose, the sender, the raw
 * recipient, Cc and Bcc strings, title and body, and send state. It also holds names taken from
 * the related account, operator, site, sales channel, sender and workflow. Three read-only
 * properties turn the raw address strings into lists, each rebuilt on every read, so editing a
 * returned list never changes the stored string. WebhookPayload derives from this class and reuses
 * Title and RecipientAddressesInString for its HTTP method and endpoint.
 */
using System.Net.Mail;

namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("Messages")]
    public class TorroZoMessage : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }

        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        [DbColumn]
        public TorroZoMessageType MessageType { get; set; }
        [DbColumn]
        public TorroZoMessagePurpose MessagePurpose { get; set; }
        [DbColumn]
        public long CreatedByUserId { get; set; }
        /// <summary>
        /// Id columns are plain longs and hold 0 when never assigned.
        /// </summary>
        [DbColumn] 
        public long AssociatedMessageTemplateId { get; set; }
        [DbColumn]
        public required string SenderAddress { get; set; }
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
                // A string that fails the IsNotNullOrEmpty check yields a new empty list before
                // any splitting.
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
                            // The constructor throws on empty or malformed text, which is how
                            // invalid pieces get filtered out; the empty catch absorbs that.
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
        /// Same rules as RecipientAddresses, applied to CcAddressesInString.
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
        /// Same rules again, applied to BccAddressesInString; the three getters must be changed
        /// together to stay consistent.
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
        [DbColumn]
        public required string Title { get; set; }
        [DbColumn]
        public required string Content { get; set; }
        [DbColumn]
        public bool IsHtmlContent { get; set; }
        [DbColumn]
        public required string ResponseContent { get; set; }
        [DbColumn]
        public long AssociatedJobId { get; set; }
        /// <summary>
        /// IsSent and SentOnUtc are independent columns, and SentOnUtc holds DateTime.MinValue
        /// until something assigns it.
        /// </summary>
        [DbColumn]
        public bool IsSent { get; set; }
        [DbColumn]
        public DateTime SentOnUtc { get; set; }
        /// <summary>
        /// These name columns hold text next to the related ids; nothing in this class refreshes
        /// them when the related records change.
        /// </summary>
        [DbColumn]
        public required string AccountName { get; set; }
        [DbColumn]
        public required string OperatorUserContactFirstName { get; set; }
        [DbColumn]
        public required string OperatorUserContactLastName { get; set; }
        [DbColumn]
        public required string OperatorUsername { get; set; }
        [DbColumn]
        public required string SiteName { get; set; }
        [DbColumn]
        public required string SalesChannelName { get; set; }
        [DbColumn]
        public required string MessageSenderName { get; set; }
        [DbColumn]
        public TorroZoMessageSenderType MessageSenderType { get; set; }
        [DbColumn] 
        public long AssociatedWorkflowTaskId { get; set; }
        [DbColumn]
        public TorroZo.Common.Workflows.WorkflowTaskType AssociatedWorkflowTaskType { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowTaskName { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowStageName { get; set; }
        [DbColumn]
        public required string AssociatedWorkflowDefinitionName { get; set; }
        [DbColumn]
        public long OperatorTemplateForUserId { get; set; }
    }
}
