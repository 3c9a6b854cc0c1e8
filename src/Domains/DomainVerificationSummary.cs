/*
 * Holds matched name server and DNS record pairs for a domain and derives verification from the
 * name server pairs only.
 */
using DnsClient.Protocol;

namespace TorroZo.Common.Domains;

public class DomainVerificationSummary
{
    public DomainVerificationSummary()
    {
        NsRecordMatches = new();
        DnsRecordMatches = new();
    }

    /// <summary>
    /// True only with exactly two pairs: one whose key and value both carry the first fixed host
    /// name, and one for the second. A null dictionary yields false.
    /// </summary>
    public bool IsDnsManaged => NsRecordMatches?.Count == 2 && NsRecordMatches?.Where(item =>
        item.Key.NSDName == "hal.ns.cloudflare.com." && item.Value.NSDName == "hal.ns.cloudflare.com.")?.Count() ==
                                1 &&
                                NsRecordMatches?.Where(item =>
                                    item.Key.NSDName == "kami.ns.cloudflare.com." &&
                                    item.Value.NSDName == "kami.ns.cloudflare.com.")?.Count() == 1;



    
    public bool IsVerified => IsDnsManaged;

    public Dictionary<NsRecord, NsRecord> NsRecordMatches { get; set; }
    public Dictionary<DnsResourceRecord, DnsResourceRecord> DnsRecordMatches { get; set; }
}
