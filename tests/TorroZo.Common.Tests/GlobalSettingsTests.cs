/*
 * Checks SelsaBex initialization and its static helpers. Settings supplies the app settings
 * dictionary that the other test classes also start from. FixedSettings is a stub whose only data
 * comes from LoadSystemSettings. Initialization replaces the single shared instance, which is why
 * the assembly runs its tests one at a time. Later facts cover client properties, content URLs,
 * default names, token purposes, page-size limits and logging to the logger passed in.
 */
using System.Diagnostics;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using TorroZo.Common.Entities;
using TorroZo.Common.Sales;
using TorroZo.Common.Security;
using TorroZo.Common.Sites;
using TorroZo.Common.Systems;
using static TorroZo.SelsaBex;

namespace TorroZo.Common.Tests;

public class GlobalSettingsTests
{
    /// <summary>
    /// Returns a new dictionary on each call, so a test can change entries without affecting other
    /// tests.
    /// </summary>
    public static Dictionary<string, string?> Settings() => new()
    {
        [SettingNames.Platform.ApiServer] = "http://127.0.0.1:5000",
        [SettingNames.Platform.StorageServer] = "http://127.0.0.1:5001",
        [SettingNames.Platform.IsProduction] = "true",
        [SettingNames.Platform.DataCacheRedisConnectionString] = "127.0.0.1:6379,db=3",
        [SettingNames.Platform.DataCacheRedisEnabled] = "true",
        [SettingNames.Platform.ProductImagesStorageConnectionString] = "s3://127.0.0.1/images",
        [SettingNames.Platform.BizDataStorageConnectionString] = "s3://127.0.0.1/biz",
        [SettingNames.Platform.RabbitMqUri] = "amqp://127.0.0.1:5672",
        [SettingNames.Platform.RabbitMqVhost] = "jobs",
        [SettingNames.Platform.TransactionalEmailSmtpHostPort] = "587",
        ["torrozo:appClient:globalSecretKey"] = "app-key"
    };

    /// <summary>
    /// Every member except LoadSystemSettings returns null, so any system setting SelsaBex uses
    /// here must come from the list passed in.
    /// </summary>
    private class FixedSettings(params SystemSetting[] settings) : IGlobalSettingHelper
    {
        public SystemSetting GetSystemSetting(string settingName) => null!;
        public string? GetSystemSettingValue(string settingName) => null;
        public string? GetAppSettingValue(string settingName) => null;
        public SystemSettingCollection LoadSystemSettings() => [.. settings];
    }

    [Fact]
    public void Initialize_reads_the_app_settings_and_Instance_throws_before_it()
    {
        // Reset clears the shared instance, so Instance throws until Initialize runs again.
        TestSettings.Reset();
        Assert.Throws<TorroZoException>(() => Instance);

        var bex = TestSettings.Initialize(Settings());

        Assert.Same(bex, Instance);
        Assert.Equal("http://127.0.0.1:5000", bex.TorroZoApiServer);
        Assert.Equal("http://127.0.0.1:5001", bex.TorroZoStorageServer);
        Assert.True(bex.IsInProduction);
        Assert.True(bex.DataCacheRedisEnabled);
        Assert.Equal(587, bex.PlatformTransactionalEmailSmtpHostPort);
        Assert.Equal("portal.torrozo.example", bex.TorroZoPortalUrl);
        Assert.Equal("app-key", bex.AppClientGlobalSecretKey);
    }

    [Fact]
    public void GlobalSettingHelper_reads_a_ConfigurationManager_and_an_empty_system_setting_list()
    {
        var manager = new ConfigurationManager();
        manager.AddInMemoryCollection(Settings());
        var helper = new GlobalSettingHelper(manager);

        Assert.Equal("jobs", helper.GetAppSettingValue(SettingNames.Platform.RabbitMqVhost));
        Assert.Null(helper.GetAppSettingValue("torrozo:none"));
        // The helper loads no system settings, and the platform merchant ID comes out as 1.
        Assert.Equal(1, Initialize(helper).TorroZoPlatformMerchantId);
        Assert.True(Presets.Platform.TorroZoProducts.IsTorroZoSubscriptionProduct(2300));
        Assert.False(Presets.Platform.TorroZoProducts.IsTorroZoSubscriptionProduct(19));
        Assert.True(Presets.Platform.TorroZoProducts.IsTorroZoDomainRegistrationProduct(19));
    }

    [Fact]
    public void System_settings_come_from_the_setting_manager()
    {
        // The TorroZoAccountId system setting "42" becomes the platform merchant ID.
        var bex = Initialize(new FixedSettings(new SystemSetting(1, SettingNames.Platform.TorroZoAccountId, "42")));

        Assert.Equal(42, bex.TorroZoPlatformMerchantId);
        Assert.Single(bex.SystemSettings);
    }

    [Fact]
    public void Clients_are_built_once_when_set_and_are_null_when_not()
    {
        var bex = TestSettings.Initialize(Settings());

        // Each client returns the same object on every read. Site data storage has no connection
        // string in these settings and reads as null.
        Assert.NotNull(bex.RabbitMq);
        Assert.Same(bex.RabbitMq, bex.RabbitMq);
        Assert.NotNull(bex.DataCacheRedis);
        Assert.Same(bex.DataCacheRedis, bex.DataCacheRedis);
        Assert.NotNull(bex.ProductImageStorage);
        Assert.Same(bex.ProductImageStorage, bex.ProductImageStorage);
        Assert.NotNull(bex.BizDataStorage);
        Assert.Null(bex.SiteDataStorage);

        // Turning the cache flag off or removing the RabbitMQ URI makes the matching client null.
        var disabled = Settings();
        disabled[SettingNames.Platform.DataCacheRedisEnabled] = "false";
        disabled.Remove(SettingNames.Platform.RabbitMqUri);
        var off = TestSettings.Initialize(disabled);
        Assert.Null(off.DataCacheRedis);
        Assert.Null(off.RabbitMq);
    }

    [Theory]
    [InlineData(SiteContentType.Product, true, "/products/blue-shoes-40")]
    [InlineData(SiteContentType.Product, false, "/blue-shoes-40")]
    [InlineData(SiteContentType.Media, false, "/media/blue-shoes-40")]
    [InlineData(SiteContentType.ProductCategory, true, "/prod-cats/blue-shoes-40")]
    [InlineData(SiteContentType.SystemDefaultLandingPage, true, "/_oe/blue-shoes-40")]
    public void GetContentUrl_prefixes_each_content_type(SiteContentType type, bool standardized, string url)
    {
        // The title becomes a lower-cased hyphenated slug with the brackets dropped, and the ID 7
        // is not used when a title is given. Product loses its prefix when the URL is not
        // standardized.
        Assert.Equal(url, GetContentUrl(type, "Blue Shoes (40)", 7, standardized));
    }

    [Fact]
    public void Names_tokens_and_page_sizes_follow_their_rules()
    {
        // With a null title, the ID 12 takes the slug's place.
        Assert.Equal("/pages/12", GetContentUrl(SiteContentType.Page, null!, 12, true));
        Assert.Equal("Default POS", DefaultNames.Sales.DefaultSalesChannelName(SalesChannelType.InStorePointOfSale));
        Assert.Equal("Default", DefaultNames.Sales.DefaultSalesChannelName((SalesChannelType)99));
        Assert.Equal("Default Warehouse", DefaultNames.Entities.EntityCategories.DefaultCategoryName(EntityType.InventoryLocation));
        Assert.Equal("Default Category", DefaultNames.Entities.EntityCategories.DefaultCategoryName(EntityType.Product));
        // The pattern is filled with trimmed names. The null middle name leaves a trailing space
        // where it would have gone.
        Assert.Equal("Lee, Ann ", SettingNames.Account.FormatContactName("LastName, FirstName MiddleName", " Ann ", null!, "Lee"));
        Assert.Equal("forget-password:userId:7:email:a@b.example", TorroZoTokens.User.Purpose.ForgetPassword(7, "a@b.example"));
        Assert.Equal("activation:email:a@b.example", TorroZoTokens.User.Purpose.EmailActivation("a@b.example"));
        Assert.Equal("phone-verify:userId:7:phone:+44", TorroZoTokens.User.Purpose.PhoneVerification(7, "+44"));
        // Page size is capped at 1000, a negative size becomes 100, and values in range are kept.
        Assert.Equal(1000, new BaseQuery { PageSize = 5000 }.PageSize);
        Assert.Equal(100, new BaseQuery { PageSize = -3 }.PageSize);
        Assert.Equal(20, new BaseQuery { PageSize = 20 }.PageSize);
    }

    [Fact]
    public void Logs_reach_the_logger_given_to_Initialize()
    {
        var logger = new TestLogger();
        TestSettings.Initialize(Settings(), logger);

        // The static log helpers write to the logger given to Initialize, with the template
        // placeholders filled in.
        LogInformation("order {Id} placed", 5);
        LogError(Presets.LogEventIds.General.GENERAL_ERROR, new InvalidOperationException("x"), "failed {Step}", "pay");
        // A stopwatch inside its expected time logs nothing, so only the slow check adds an entry,
        // at the level passed in.
        var fast = Stopwatch.StartNew();
        fast.CheckAndAlertPerformance("fast", expectedMilliseconds: 60_000);
        var slow = Stopwatch.StartNew();
        // Sleeping 30 ms makes the slow stopwatch exceed its 10 ms budget.
        Thread.Sleep(30);
        slow.Stop();
        slow.CheckAndAlertPerformance("slow", expectedMilliseconds: 10, LogLevel.Warning);

        Assert.Equal(
            [(LogLevel.Information, "order 5 placed"), (LogLevel.Error, "failed pay"),
             (LogLevel.Warning, $"Performance Check: [slow]  took {slow.ElapsedMilliseconds}ms longer than expected 10ms")],
            logger.Entries);
    }
}
