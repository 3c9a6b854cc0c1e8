/*
 * Represents one delivery of a mail message to a group of recipients whose domains share MX hosts.
 * It carries the raw message bytes, the routing record, filter scores and dispatch bookkeeping.
 * The full constructor copies identity and routing data from a parsed MimeMessage and checks the
 * routing record before it stores the message body.
 */
using MimeKit;


namespace TorroZo.Common.Messaging
{
	public class TorroZoMailMessageCourier : BaseEntity
	{
		/// <summary>
		/// The index key is the courier GUID in its default string form, so it is unique per
		/// instance.
		/// </summary>
		public override string SearchIndexId => $"{CourierId}";

		public Guid CourierId { get; set; }
		public long TorroZoMessageId { get; set; }
		public string? OriginalEmailMessageId { get; set; }
		public string? OriginalEmailResentMessageId { get; set; }
		public bool RequireMarkAsSentIfSuccessful { get; set; }
		public TorroZoMailMessageCourierMxDeliveryRecord MxDeliveryRecord { get; set; }

		public List<MessageFilterScore> Scores { get; set; }
		public List<TorroZoMailMessageException> DispatchExceptions { get; set; }
		public Dictionary<string, string>? DispatchResults { get; set; }


		public DateTime CreatedOnUtc { get; set; }
		public string SenderAddress { get; set; }
		public string? Subject { get; set; }

		/// <summary>
		/// Sums all filter scores, so scores of 1.5 and 2.0 give 3.5; a null list gives 0.
		/// </summary>
		public decimal Score => Scores?.Sum(c => c.Score) ?? 0;
		public byte[] OriginalMessage { get; set; }
		public TorroZoMessageBackendStorageType BackendStorageType { get; set; }
		public TorroZoMessagePurpose MessagePurpose { get; set; }
		public int DispatchAttempts { get; set; }
		/// <summary>
		/// Getter-only and fixed at 10 for every instance.
		/// </summary>
		public int DispatchAttemptThreshold => 10;
		public DateTime DispatchAttemptHoldingExpiry { get; set; }

		public TorroZoMailMessageCourier()
		{
			CourierId = Guid.NewGuid();
		}

		/// <summary>
		/// A null message, or one without a Message-Id, returns early. Only the id, flag, storage
		/// type, routing record, sender and subject are set then, and OriginalMessage,
		/// MessagePurpose and CreatedOnUtc keep their defaults.
		/// </summary>
		public TorroZoMailMessageCourier(MimeMessage message, byte[] originalMessage, string senderAddress,
			TorroZoMailMessageCourierMxDeliveryRecord deliveryRecord,
			TorroZoMessageBackendStorageType backendStorageType = TorroZoMessageBackendStorageType.General,
			TorroZoMessagePurpose messagePurpose = TorroZoMessagePurpose.Transactional)
		{
			CourierId = Guid.NewGuid();
			RequireMarkAsSentIfSuccessful = false;
			BackendStorageType = backendStorageType;
			MxDeliveryRecord = deliveryRecord;
			SenderAddress = senderAddress;
			Subject = message?.Subject;
			if (message == null || message.MessageId.IsNullOrEmpty())
				return;
			// Each check throws only when the list exists and is empty. With a null record or list
			// the lifted comparison is false, so nothing is thrown.
			if (deliveryRecord?.MxRecords?.Count <= 0)
				throw new TorroZoMailMessageException("Target MX server records are required.");
			if (deliveryRecord?.MatchedDomains?.Count <= 0)
				throw new TorroZoMailMessageException("Target domain list is required.");
			if (deliveryRecord?.MatchedRecipients?.Count <= 0)
				throw new TorroZoMailMessageException("Target recipient list is empty");
			OriginalEmailMessageId = message.MessageId;
			OriginalEmailResentMessageId = message.ResentMessageId;
			OriginalMessage = originalMessage;
			MessagePurpose = messagePurpose;
			CreatedOnUtc = message.Date.UtcDateTime;
			// The message Date, converted to UTC, is kept if it passes IsValidSqlDateTime;
			// otherwise the current UTC time replaces it.
			if (CreatedOnUtc.IsValidSqlDateTime()) return;
			CreatedOnUtc = DateTime.UtcNow;
		}
	}
}
