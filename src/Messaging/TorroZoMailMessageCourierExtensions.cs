/*
 * Turns one parsed message and its recipient list into couriers, one per group of recipient
 * domains whose MX hosts overlap. GenerateCouriersAsync gets routing records from
 * GetMxDeliveryRecordsAsync, which takes distinct domains from ExtractRecipientDomains and looks
 * up each domain's MX hosts in turn. Every record becomes a courier sharing the same message bytes
 * and sender.
 */
using MimeKit;

namespace TorroZo.Common.Messaging;

public static class TorroZoMailMessageCourierExtensions
{
    /// <summary>
    /// Returns distinct lower-cased domains in first-seen order, so two recipients whose domains
    /// differ only in case give one entry. A null input gives an empty list, and
    /// MailboxAddress.Parse throws on a malformed address.
    /// </summary>
    private static List<string> ExtractRecipientDomains(this IEnumerable<string> addresses)
    {
        var domains = new List<string>();
        var recipientAddresses = addresses?.Select(MailboxAddress.Parse).ToList();
        if (recipientAddresses?.Count > 0)
        {
            // The Where filter runs lazily, so its Contains check sees domains added in earlier
            // iterations; that is what removes duplicates.
            foreach (var mailbox in recipientAddresses.Where(mailbox =>
                         mailbox.Domain.IsNotNullOrEmpty() && !domains.Contains(mailbox.Domain.ToLower())))
            {
                domains.Add(mailbox.Domain.ToLower());
            }
        }

        return domains;
    }

    private static async Task<List<TorroZoMailMessageCourierMxDeliveryRecord>> GetMxDeliveryRecordsAsync(
	    this MimeMessage mimeMessage, IReadOnlyCollection<string> recipientAddresses)
    {
	    var records = new List<TorroZoMailMessageCourierMxDeliveryRecord>();
	    var recipientDomains = recipientAddresses?.ExtractRecipientDomains();
	    if (recipientDomains?.Count > 0)
	    {
		    foreach (var domain in recipientDomains)
		    {
			    var mxRecords = await SelsaBex.Presets.Platform.Emails.MailSevers.ExtractMxRecords(domain);
			    // A domain joins the first record whose MX list shares any host with its own,
			    // compared case-insensitively. The record keeps the MX list of the domain that
			    // created it, and hosts found only for the joining domain are not added.
			    var mappedRecord = records.FirstOrDefault(item =>
				    item.MxRecords?.Count(r => mxRecords?.Count(mx => mx.Equals(r, StringComparison.InvariantCultureIgnoreCase)) > 0) > 0);
			    if (mappedRecord == null)
			    {
				    mappedRecord = new TorroZoMailMessageCourierMxDeliveryRecord
					 {
						 MxRecords = mxRecords, MatchedDomains = new(), MatchedRecipients = new()
					 };
				     records.Add(mappedRecord);
			    }

			     foreach (var mxHost in mxRecords)
			     {
				     // The local flag is sticky: once any domain in the record has an internal
				     // host it stays true, and the loop stops at the first such host.
				     mappedRecord.IsLocalDestination = mappedRecord.IsLocalDestination ||
				                                       SelsaBex.Presets.Platform.Emails.MailSevers.IsExchangeServerInternal(mxHost);
				     if (mappedRecord.IsLocalDestination)
				     {
					     break;
				     }
			     }

			     if (mappedRecord.MatchedDomains.Count(d => d.Equals(domain, StringComparison.InvariantCultureIgnoreCase)) <= 0)
			     {
				     mappedRecord.MatchedDomains.Add(domain);
			     }

			     (recipientAddresses
				     ?.Select(MailboxAddress.Parse)
				     .Where(addr => addr.Domain.Equals(domain, StringComparison.InvariantCultureIgnoreCase))
				     .ToList())?.ForEach(address =>
			     {
				     // Recipients are parsed again for each domain, and only those at this domain
				     // are added, once each regardless of case.
				     if (mappedRecord.MatchedRecipients.Count(r => r.Equals(address.Address, StringComparison.InvariantCultureIgnoreCase)) <= 0)
				     {
					     mappedRecord.MatchedRecipients.Add(address.Address);
				     }
			     });
		    }
	    }
	    return records;
    }

    /// <summary>
    /// Returns one courier per routing record. A record whose courier constructor throws is logged
    /// with the sender and recipients and skipped, so the result can be shorter than the record
    /// list, or empty.
    /// </summary>
    public static async Task<List<TorroZoMailMessageCourier>> GenerateCouriersAsync(this MimeMessage mimeMessage, byte[] originalMessage,
	    string senderAddress, List<string> recipientAddresses,
	    TorroZoMessageBackendStorageType backendStorageType = TorroZoMessageBackendStorageType.General,
	    TorroZoMessagePurpose messagePurpose = TorroZoMessagePurpose.Transactional)
    {
	    var result = new List<TorroZoMailMessageCourier>();
	    var mappedRecords = await mimeMessage.GetMxDeliveryRecordsAsync(recipientAddresses);
	    if (mappedRecords?.Count > 0)
	    {
		    foreach (var record in mappedRecords)
		    {
			    try
			    {
				    result.Add(new TorroZoMailMessageCourier(mimeMessage, originalMessage,
					    senderAddress, record, backendStorageType, messagePurpose));
			    }
			    catch (Exception ex)
			    {
				    SelsaBex.LogError(
					    $"Failed to create a message delivery courier: {ex.Message}\n====" +
					    $"{senderAddress}=>{string.Join(",", recipientAddresses)}", ex);
			    }
		    }
	    }

	    return result;
    }
}
