/*
 * Holds one routing group: the shared MX hosts, the recipient domains and addresses routed through
 * them, and whether delivery is internal. All lists start empty.
 */
namespace TorroZo.Common.Messaging
{
	public class TorroZoMailMessageCourierMxDeliveryRecord
	{
		public bool IsLocalDestination { get; set; }
		public List<string> MxRecords { get; set; }
		public List<string> MatchedDomains { get; set; }
		public List<string> MatchedRecipients { get; set; }

		public TorroZoMailMessageCourierMxDeliveryRecord()
		{
			MxRecords = new List<string>();
			MatchedDomains = new List<string>();
			MatchedRecipients = new List<string>();
		}
	}
}
