/*
 * Defines MailAccountAssociation, a record of the MailAccounts_Associations collection that links
 * a mail account id to a user id with read, write and delete flags, plus its typed collection.
 */
using System.Net.Mail;

namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("MailAccounts_Associations")]
    public class MailAccountAssociation : BaseEntity
    {
        [DbColumn]
        public long MailAccountId { get; set; }
        [DbColumn]
        public long UserId { get; set; }
        [DbColumn]
        public bool CanRead { get; set; }
        [DbColumn]
        public bool CanWrite { get; set; }
        [DbColumn]
        public bool CanDelete { get; set; }
    }

    public class MailAccountAssociationCollection : BaseEntityCollection<MailAccountAssociation>
    {
        
    }
}
