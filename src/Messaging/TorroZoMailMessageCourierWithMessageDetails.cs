/*
 * Courier subtype that also carries the parsed sender mailbox, the HTML and plain-text bodies, and
 * attachment file names.
 */
using MimeKit;

namespace TorroZo.Common.Messaging
{
	public class TorroZoMailMessageCourierWithMessageDetails : TorroZoMailMessageCourier
	{
		public bool HasAttachments { get; set; }
		public List<string> AttachmentFiles { get; set; }
		public MailboxAddress? FromAddress { get; set; }
		public string? HtmlBody { get; set; }
		public string? TextBody { get; set; }
	}
}
