/*
 * Checks record types from the accounts, users, events, subscriptions, forms, marketing and
 * reporting areas. Each test reads a small JSON snippet through the shared Read helper and asserts
 * on the computed properties the resulting object exposes. Every fact builds its own inputs
 * inline. The only shared state is the process-wide settings, which the product feed fact
 * initializes before it writes CSV. The checks cover token-type parsing, how action results pick
 * their IDs, event validity rules, comma-separated ID lists, JSON-backed properties and the column
 * layout of the product feed CSV.
 */
using System.Globalization;
using System.Reflection;
using CsvHelper;
using TorroZo.Common.Customers;
using TorroZo.Common.Directory;
using TorroZo.Common.Forms;
using TorroZo.Common.Marketing;
using TorroZo.Common.Reporting;
using TorroZo.Common.Subscriptions;
using Accounts = TorroZo.Common.Accounts;
using Users = TorroZo.Common.Users;

namespace TorroZo.Common.Tests;

public class AccountsRecordsTests
{
    /// <summary>
    /// Passes throwExceptionIfUnableToSerialize as true, so every snippet in this class is read in
    /// that strict mode.
    /// </summary>
    private static T Read<T>(string json) => json.JsonDeserialize<T>(throwExceptionIfUnableToSerialize: true);

    [Fact]
    public void Users_tokens_and_action_results()
    {
        // The Accounts and Users namespaces each have their own AppTokenType and parser, so they
        // are checked separately. Underscores, hyphens and any letter case are accepted, and an
        // unrecognised name such as "basic" yields Bearer.
        Assert.Equal(Accounts.AppTokenType.RefreshToken, Accounts.ParseAppTokenTypeHelper.ParseAppTokenType("Refresh_Token"));
        Assert.Equal(Accounts.AppTokenType.IdToken, Accounts.ParseAppTokenTypeHelper.ParseAppTokenType("id-token"));
        Assert.Equal(Accounts.AppTokenType.Bearer, Accounts.ParseAppTokenTypeHelper.ParseAppTokenType("basic"));
        Assert.Equal(Users.AppTokenType.AccessToken, Users.ParseAppTokenTypeHelper.ParseAppTokenType("ACCESS-TOKEN"));
        // A null input also yields Bearer, the same result as an unknown name.
        Assert.Equal(Users.AppTokenType.Bearer, Users.ParseAppTokenTypeHelper.ParseAppTokenType(null!));

        // The user carries its own contact and customer IDs, and a result built from the user
        // alone picks them up.
        var user = Read<Accounts.User>("""{"LegacyId": 42, "Username": "ann.lee", "Email": "Ann@Shop.test", "AssociatedContactId": 8, "AssociatedCustomerId": 9}""");
        Assert.Equal(("ANN.LEE", "ANN@SHOP.TEST"), (user.NormalizedUserName, user.NormalizedEmail));
        var fromUser = new Accounts.UserActionResult(Accounts.UserActionResultDescriber.Success, user: user);
        Assert.Equal((42L, 8L, 9L), (fromUser.UserId, fromUser.ContactId, fromUser.CustomerId));
        var contact = Read<Accounts.Contact>("""{"LegacyId": 3, "AssociatedCustomerId": 4}""");
        // Explicit arguments take precedence over the user's values. The given userId 5 replaces
        // 42, and the contact's own ID 3 and its customer 4 replace the user's 8 and 9.
        var explicitIds = new Accounts.UserActionResult(userId: 5, contact: contact, user: user);
        Assert.Equal((5L, 3L, 4L), (explicitIds.UserId, explicitIds.ContactId, explicitIds.CustomerId));

        var torroZoUser = Read<Users.TorroZoUser>("""{"LegacyId": 42, "AssociatedContactId": 8, "AssociatedCustomerId": 9}""");
        var customer = Read<Customer>("""{"LegacyId": 11}""");
        // The customer object wins over the user's AssociatedCustomerId, giving 11 rather than 9.
        // The contact ID 8 still comes from the user.
        var usersResult = new Users.UserActionResult(user: torroZoUser, customer: customer);
        Assert.Equal((42L, 8L, 11L), (usersResult.UserId, usersResult.ContactId, usersResult.CustomerId));

        var claims = new Users.UserClaimCollection();
        claims.Add("role", "admin");
        Assert.Equal(("role", "admin"), (claims[0].ClaimType, claims[0].ClaimValue));
        var accountClaims = new Accounts.UserClaimCollection();
        accountClaims.Add("scope", "orders");
        Assert.Equal("orders", accountClaims[0].ClaimValue);
        // The index ID joins the user ID, provider and name with underscores after trimming and
        // lower-casing, so " Google" becomes "google".
        Assert.Equal("7_google_refresh", new Users.UserToken(7, " Google", "Refresh").SearchIndexId);
    }

    [Fact]
    public void Business_events_check_owner_start_and_recurrence()
    {
        // Event reads an event from JSON. Config builds a recurring config with a fixed period
        // type and the given interval. When custom is non-empty, Config serializes it a second
        // time so CustomPeriodConfigJson receives it as a JSON string.
        BusinessEvent Event(string json) => Read<BusinessEvent>(json);
        BusinessEventRecurringConfig Config(int interval, string custom = "") =>
            Read<BusinessEventRecurringConfig>($$"""{"PeriodType": 20, "PeriodInterval": {{interval}}, "CustomPeriodConfigJson": {{(custom == "" ? "null" : custom.JsonSerialize())}}}""");

        // An event needs an owner account to be valid. With one, a plain named event passes, but
        // an event with EventType 10 passes only once StartOnUtc is set.
        Assert.False(Event("""{"Name": "Call"}""").HasValidEventAssociation());
        Assert.True(Event("""{"OwnerAccountId": 1, "Name": "Call"}""").HasValidEventAssociation());
        Assert.False(Event("""{"OwnerAccountId": 1, "EventType": 10}""").HasValidEventAssociation());
        Assert.True(Event("""{"OwnerAccountId": 1, "EventType": 10, "StartOnUtc": "2026-12-20T10:00:00Z"}""").HasValidEventAssociation());

        // A recurring event fails without a config, with an interval of 0, or with PeriodType
        // None. A config with interval 2 passes.
        var recurring = Event("""{"OwnerAccountId": 1, "EventType": 10, "StartOnUtc": "2026-12-20T10:00:00Z", "IsRecurring": true}""");
        Assert.False(recurring.HasValidEventAssociation());
        Assert.False(recurring.HasValidEventAssociation(Config(0)));
        Assert.True(recurring.HasValidEventAssociation(Config(2)));
        var noPeriod = Config(2);
        noPeriod.PeriodType = RecurringCyclePeriod.None;
        Assert.False(recurring.HasValidEventAssociation(noPeriod));
        // With CustomSettingApplied set, day-of-week values 1 and 7 pass and 0 fails, and a day of
        // month of 32 fails. An explicitly empty month list fails, while an empty day-of-month
        // list and a null month list pass.
        Assert.True(recurring.HasValidEventAssociation(Config(1, """{"CustomSettingApplied": true, "OnDaysOfWeek": [1, 7], "OnDaysOfMonth": [], "OnMonthsOfYear": null}""")));
        Assert.False(recurring.HasValidEventAssociation(Config(1, """{"CustomSettingApplied": true, "OnDaysOfWeek": [0]}""")));
        Assert.False(recurring.HasValidEventAssociation(Config(1, """{"CustomSettingApplied": true, "OnDaysOfMonth": [32]}""")));
        Assert.False(recurring.HasValidEventAssociation(Config(1, """{"CustomSettingApplied": true, "OnMonthsOfYear": []}""")));

        var config = Config(1);
        // Assigning CustomPeriodConfig stores it as JSON, and reading it parses that JSON back.
        // Setting it to null clears CustomPeriodConfigJson as well.
        config.CustomPeriodConfig = new BusinessEventRecurringConfigCustomSetting { OnMonthsOfYear = [12], OnDaysOfMonth = [], OnDaysOfWeek = [], CustomSettingApplied = true };
        Assert.Equal([12], config.CustomPeriodConfig!.OnMonthsOfYear);
        config.CustomPeriodConfig = null;
        Assert.Null(config.CustomPeriodConfigJson);
        // Account currency index IDs are "acc_" followed by the account ID.
        Assert.Equal("acc_42", AccountCurrencyCollection.GetAccountCurrencyIndexId(42));
    }

    [Fact]
    public void Subscriptions_forms_and_campaign_stats()
    {
        // The ID list is parsed from the comma-separated string, skipping the empty entry between
        // the two commas. An unset string reads as null. Assigning a list writes it back joined by
        // commas.
        var subscription = Read<Subscription>("""{"UpgradeSubscriptionIdsInString": "3,,7"}""");
        Assert.Equal([3L, 7L], subscription.UpgradeSubscriptionIds!);
        Assert.Null(subscription.DowngradeSubscriptionIds);
        subscription.DowngradeSubscriptionIds = [1, 2];
        Assert.Equal("1,2", subscription.DowngradeSubscriptionIdsInString);

        // FormRenderTemplate holds the template as a JSON string, which FormIoTemplateConfig
        // parses on read. With no template, the config is null.
        var form = Read<DataForm>("""{"FormRenderTemplate": "{\"Title\": \"Contact us\", \"Display\": \"form\", \"Type\": \"form\", \"Name\": \"contact\"}"}""");
        Assert.Equal("Contact us", form.FormIoTemplateConfig!.Title);
        Assert.Null(Read<DataForm>("{}").FormIoTemplateConfig);

        // OpenDetails is backed by OpenDetailsJson. It reads as null when the JSON is unset,
        // round-trips an assigned object, and throws on read when the stored text cannot be
        // parsed.
        var stats = Read<CampaignEmailStats>("{}");
        Assert.Null(stats.OpenDetails);
        stats.OpenDetails = new CampaignEmailOpenStats { Links = [new CampaignEmailOpenLinkStats { Link = "https://shop.test" }], WebViews = [] };
        Assert.Equal("https://shop.test", stats.OpenDetails!.Links[0].Link);
        stats.OpenDetailsJson = "{broken";
        Assert.ThrowsAny<Exception>(() => stats.OpenDetails);

        // Each reporting type names its database view through a RestmeDbCollection attribute,
        // which is read by reflection and compared in order.
        Assert.Equal(["vw_Reports_Merchant_CustomerEfficiencyMetrics", "vw_Reports_Merchant_CustomerSupportMetrics"],
            new[] { typeof(Accounts.Reporting.MerchantCustomerEfficiencyMetrics), typeof(Accounts.Reporting.MerchantCustomerSupportMetrics) }
                .Select(t => t.GetCustomAttribute<RestmeDbCollectionAttribute>()!.CollectionName));
    }

    [Fact]
    public void Product_feed_tells_availability_and_is_written_as_csv()
    {
        // The storage server URL in these settings is the prefix that appears on picture URLs in
        // the CSV below, so the settings are initialized first.
        TestSettings.Initialize(GlobalSettingsTests.Settings());
        var items = Read<List<ProductGeneralFeedItem>>("""
            [{"ProductName": "Shoe", "VariantId": 3, "VariantName": "Red", "Status": 10, "StockControlEnabled": true,
              "EffectiveProductStockVolume": 4, "EffectiveProductVariantStockVolume": 0, "ProductDefaultPictureUrl": "p/1.jpg"},
             {"ProductName": "Hat", "Status": 20}]
            """);

        // Shoe has Status 10, stock control, product stock 4 and variant stock 0, so it reads as
        // available with an unavailable variant. Hat has Status 20 and no stock figures, so it is
        // unavailable on both counts.
        Assert.Equal((true, false), (items[0].IsAvailable, items[0].IsProductVariantAvailable));
        Assert.Equal((false, false), (items[1].IsAvailable, items[1].IsProductVariantAvailable));

        using var writer = new StringWriter();
        using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
        {
            // The registered class map decides which columns are written and in what order, as
            // asserted below.
            csv.Context.RegisterClassMap<ProductGeneralFeedCsvMap>();
            csv.WriteRecords(items);
        }

        // CsvHelper ends each record with CRLF by default. Splitting on it gives the header plus
        // one line per item, three lines in all.
        var lines = writer.ToString().Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal("ProductId,ProductName,VariantId,VariantName,IsAvailable,IsProductVariantAvailable,ProductDefaultPictureUrl," +
                     "ProductVariantDefaultPictureUrl,ProductUnitPriceInGbp,ProductVariantUnitPriceInGbp,EffectiveProductStockVolume," +
                     "EffectiveProductVariantStockVolume", lines[0]);
        // ProductId is unset, so it prints as the default RestmeObjectId. The empty variant
        // picture still gets the storage server prefix, and the unset prices print as 0.
        Assert.Equal($"{default(TorroZo.Restme.RestmeObjectId)},Shoe,3,Red,True,False,http://127.0.0.1:5001/p/1.jpg,http://127.0.0.1:5001/,0,0,4,0", lines[1]);
        Assert.Equal(3, lines.Length);
    }
}
