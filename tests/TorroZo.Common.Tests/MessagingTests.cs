/*
 * Exercises the mail delivery helpers: couriers built by grouping recipient domains that share MX
 * hosts, a courier's checks on its delivery record, error codes, address parsing, webhook methods
 * and name-server verification. xUnit creates the local DNS fixture once for the class and passes
 * it to the constructor. StartWithLocalDns must run before couriers are generated so that lookups
 * reach that server.
 */
using System.Net.Http;
using DnsClient;
using DnsClient.Protocol;
using MimeKit;
using TorroZo.Common.Domains;
using TorroZo.Common.Messaging;
using MailServers = TorroZo.SelsaBex.Presets.Platform.Emails.MailSevers;

namespace TorroZo.Common.Tests;

public class MessagingTests(LocalDnsServer dns) : IClassFixture<LocalDnsServer>
{
    /// <summary>
    /// Settings are reset with a capturing logger so the test can find the failure logged for a
    /// domain without MX records.
    /// </summary>
    private TestLogger StartWithLocalDns()
    {
        var logger = new TestLogger();
        var settings = GlobalSettingsTests.Settings();
        settings[MailServers.DnsNameServerSettingName] = dns.EndPoint;
        TestSettings.Initialize(settings, logger);
        return logger;
    }

    /// <summary>
    /// The Date header is set as raw text so a test can also pass an unparsable value.
    /// </summary>
    private static MimeMessage Message(string date = "Tue, 01 Dec 2026 10:00:00 +0200")
    {
        var message = new MimeMessage { Subject = "Order 5", MessageId = "m1@shop.test" };
        message.Headers.Replace(HeaderId.Date, date);
        return message;
    }

    [Fact]
    public async Task Couriers_group_recipient_domains_by_their_MX_hosts()
    {
        var logger = StartWithLocalDns();
        string[] recipients = ["a@alpha.test", "b@Beta.test", "c@gamma.test", "A@alpha.test", "d@delta.test"];

        var couriers = await Message().GenerateCouriersAsync([1, 2], "shop@shop.test", [.. recipients]);

        // Alpha and beta form one courier, gamma forms a second, and delta forms none.
        Assert.Equal(2, couriers.Count);
        var shared = couriers[0];
        Assert.Equal(["mx1.shared.test", "mx2.alpha.test"], shared.MxDeliveryRecord.MxRecords);
        Assert.Equal(["alpha.test", "beta.test"], shared.MxDeliveryRecord.MatchedDomains);
        Assert.Equal(["a@alpha.test", "b@Beta.test"], shared.MxDeliveryRecord.MatchedRecipients);
        Assert.False(shared.MxDeliveryRecord.IsLocalDestination);
        // Gamma is a local destination because one of its MX hosts is the internal service name.
        Assert.True(couriers[1].MxDeliveryRecord.IsLocalDestination);
        Assert.Equal(["gamma.test"], couriers[1].MxDeliveryRecord.MatchedDomains);
        // 10:00 at +02:00 is stored as 08:00 UTC.
        Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), shared.CreatedOnUtc);
        Assert.Equal(("m1@shop.test", "Order 5", "shop@shop.test"), (shared.OriginalEmailMessageId, shared.Subject, shared.SenderAddress));
        // Delta's courier fails on its empty MX list. The failure is logged rather than thrown, so
        // the other couriers are still returned.
        Assert.Contains(logger.Entries, e => e.Message.StartsWith("Failed to create a message delivery courier: Target MX server records are required."));
        // The internal-host check ignores case and a trailing dot.
        Assert.True(MailServers.IsExchangeServerInternal("TORROZO-emails-host.default.svc."));

        var settings = GlobalSettingsTests.Settings();
        // The internal service name comes from settings, so after re-initialising with this value
        // mx1.shared.test counts as internal.
        settings[SelsaBex.SettingNames.Kubernetes.MailServers.MailServerServiceDnsNameSettingName] = "mx1.shared.test";
        TestSettings.Initialize(settings);
        Assert.True(MailServers.IsExchangeServerInternal("mx1.shared.test"));
    }

    [Fact]
    public void Courier_checks_its_delivery_record_date_and_scores()
    {
        var record = new TorroZoMailMessageCourierMxDeliveryRecord { MxRecords = ["mx"], MatchedDomains = ["a.test"], MatchedRecipients = [] };
        // A record with MX hosts and domains but an empty recipient list is rejected.
        Assert.Throws<TorroZoMailMessageException>(() => new TorroZoMailMessageCourier(Message(), [], "s", record));
        record.MxRecords = [];
        // With both lists empty the MX message is raised, so the MX check runs first.
        Assert.Equal("Target MX server records are required.",
            Assert.Throws<TorroZoMailMessageException>(() => new TorroZoMailMessageCourier(Message(), [], "s", record)).Message);

        record = new TorroZoMailMessageCourierMxDeliveryRecord { MxRecords = ["mx"], MatchedDomains = ["a.test"], MatchedRecipients = ["x@a.test"] };
        // An unparsable Date header falls back to the current UTC time.
        var undated = new TorroZoMailMessageCourier(Message("not a date"), [], "s", record);
        Assert.InRange(undated.CreatedOnUtc, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
        var withoutId = Message();
        withoutId.Headers.Remove(HeaderId.MessageId);
        // A default-constructed record is accepted, and so is a null recipient list at the next
        // line, though the empty lists above fail.
        var noId = new TorroZoMailMessageCourier(withoutId, [], "s", new TorroZoMailMessageCourierMxDeliveryRecord());
        Assert.Null(new TorroZoMailMessageCourier(Message(), [], "s", new() { MxRecords = ["mx"], MatchedDomains = ["a.test"], MatchedRecipients = null }).MxDeliveryRecord.MatchedRecipients);
        Assert.Null(noId.OriginalEmailMessageId);
        // Score is the sum of the filter scores, 1.5 + 2 = 3.5, and 0 when none are set.
        undated.Scores = [new MessageFilterScore("spf", 1.5m, "", ""), new MessageFilterScore("dkim", 2m, "", "")];
        Assert.Equal(3.5m, undated.Score);
        Assert.Equal(0, noId.Score);
    }

    [Fact]
    public void Mail_exceptions_carry_their_codes_and_names()
    {
        // Without explicit codes the base mail exception reports 1001 and GENERAL, with or without
        // a message.
        Assert.Equal((1001, "GENERAL"), Codes(new TorroZoMailMessageException("x")));
        Assert.Equal((1001, "GENERAL"), Codes(new TorroZoMailMessageException()));
        Assert.Equal((7, "BLOCKED"), Codes(new TorroZoMailMessageUnauthorizedSenderDomainException("x", 7, "BLOCKED")));
        Assert.Equal((8, "GONE"), Codes(new TorroZoMailMessageNoLongerExistException("x", new Exception(), 8, "GONE")));
        Assert.Equal((9, "LOCAL"), Codes(new TorroZoMailMessageCannotDeliverToInternalHostException(9, "LOCAL")));

        static (int, string) Codes(TorroZoException e) => (e.TorroZoErrorCode, e.TorroZoErrorName);
    }

    [Fact]
    public void Messages_split_their_addresses_and_webhooks_their_method()
    {
        // Type 0 splits on both ; and , and drops entries that are not e-mail addresses; an empty
        // string gives an empty list.
        var email = """{"MessageType": 0, "RecipientAddressesInString": "a@x.test;not an address,b@x.test", "CcAddressesInString": "c@x.test", "BccAddressesInString": ""}""".JsonDeserialize<TorroZoMessage>();
        var sms = """{"MessageType": 10, "RecipientAddressesInString": "+441,+442"}""".JsonDeserialize<TorroZoMessage>();
        Assert.Equal(["a@x.test", "b@x.test"], email.RecipientAddresses);
        Assert.Equal(["c@x.test"], email.CcAddresses);
        Assert.Empty(email.BccAddresses);
        Assert.Equal(["+441", "+442"], sms.RecipientAddresses);

        // Type 40 marks a document and skips address validation, so bad survives.
        var template = """{"MessageType": 40, "RecipientAddressesInString": "bad,t@x.test"}""".JsonDeserialize<TorroZoMessageTemplate>();
        Assert.True(template.IsDocument);
        Assert.Equal(["bad", "t@x.test"], template.RecipientAddresses);

        // The HTTP method comes from MessageTitle and the endpoint from the recipient string; an
        // empty title falls back to POST.
        var webhook = """{"MessageTitle": "PUT", "RecipientAddressesInString": "http://127.0.0.1/hook"}""".JsonDeserialize<Webhook>();
        Assert.Equal(HttpMethod.Put, webhook.HttpMethod);
        Assert.Equal("http://127.0.0.1/hook", webhook.Endpoint);
        webhook.MessageTitle = "";
        Assert.Equal(HttpMethod.Post, webhook.HttpMethod);
        // An unrecognised title also gives POST, and setting Endpoint writes through to
        // RecipientAddressesInString.
        var payload = """{"Title": "bad method"}""".JsonDeserialize<WebhookPayload>();
        Assert.Equal(HttpMethod.Post, payload.HttpMethod);
        payload.HttpMethod = HttpMethod.Delete;
        payload.Endpoint = "http://127.0.0.1/p";
        Assert.Equal((HttpMethod.Delete, "http://127.0.0.1/p"), (payload.HttpMethod, payload.RecipientAddressesInString));

        // Comma lists drop empty entries, and purposes parse regardless of case.
        var server = """{"AuthorizedIpInString": "127.0.0.1,,127.0.0.2", "DnsIpInString": "127.0.0.53", "ServerPurposesInString": "smtp,Imap"}""".JsonDeserialize<TorroZoMailServer>();
        Assert.Equal(["127.0.0.1", "127.0.0.2"], server.AuthorizedIps!);
        Assert.Equal(["127.0.0.53"], server.DnsIps!);
        Assert.Equal([TorroZoMailServerPurpose.Smtp, TorroZoMailServerPurpose.Imap], server.ServerPurposes);
        Assert.Equal(4, "{}".JsonDeserialize<TorroZoMailServer>().ServerPurposes.Length);
        // The mail account name joins 5 and 42 as m_5_u42.
        Assert.Equal("m_5_u42", MailAccount.GetAuthorizedMailAccounts(5, 42));
    }

    [Fact]
    public void Domains_are_verified_by_their_two_platform_name_servers()
    {
        // Builds an NS record for shop.test with a 300-second TTL that points at the given host.
        static NsRecord Ns(string host) => new(
            new ResourceRecordInfo(DnsString.Parse("shop.test"), ResourceRecordType.NS, QueryClass.IN, 300, 0), DnsString.Parse(host));
        var summary = new DomainVerificationSummary();
        summary.NsRecordMatches[Ns("hal.ns.cloudflare.com")] = Ns("hal.ns.cloudflare.com");
        // One matching platform name server is not enough to verify the domain.
        Assert.False(summary.IsVerified);

        // With both platform name servers matched, the domain is verified and managed.
        summary.NsRecordMatches[Ns("kami.ns.cloudflare.com")] = Ns("kami.ns.cloudflare.com");
        Assert.True(summary.IsDnsManaged);
        Assert.True(summary.IsVerified);

        summary.NsRecordMatches[Ns("ns3.other.test")] = Ns("ns3.other.test");
        // An extra non-platform name server means the domain no longer counts as managed.
        Assert.False(summary.IsDnsManaged);
    }
}
