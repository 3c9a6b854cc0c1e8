/*
 * Holds the platform's process-wide settings and shared service clients behind one static
 * instance, and routes workflow jobs to message queues. Initialize must run first: it reads each
 * app setting once through the supplied IGlobalSettingHelper and stores the new instance in
 * InstanceDefault, and only then does Instance stop throwing. The queue, Redis cache and three
 * storage clients are built lazily from the stored connection strings and kept in private fields.
 * QueueJob names the exchange and queue from the job's runtime type and its schedule and failure
 * state. The static Log helpers forward to the shared Logger.
 */
using System.Diagnostics;
using System.Linq;
using TorroZo.Common.Entities;
using TorroZo.Common.Inventory;
using TorroZo.Common.Products;
using TorroZo.Common.Sales;
using TorroZo.Common.Sites;
using TorroZo.Common.Systems;
using TorroZo.Common.Workflows;
using TorroZo.Restme;
using TorroZo.Restme.Utils;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace TorroZo
{
    /// <summary>
    /// Instances come only from Initialize, since the constructor is protected; the values read
    /// there stay fixed for the life of the instance, while the client and system-setting fields
    /// are filled on demand.
    /// </summary>
    public class SelsaBex
    {

        /// <summary>
        /// Throws TorroZoException until Initialize has run; code that must cope with an
        /// uninitialised platform reads InstanceDefault instead, as the mail-server helpers further
        /// down do.
        /// </summary>
        public static SelsaBex Instance
        {
            get
            {
                if (InstanceDefault != null) return InstanceDefault;
                throw new TorroZoException("TorroZo Global Settings has not been initialized yet.");
            }
        }

        /// <summary>
        /// Replaced on every call to Initialize, so a second call swaps in a fresh instance whose
        /// lazily built clients start out empty.
        /// </summary>
        public static SelsaBex InstanceDefault { get; private set; }

        /// <summary>
        /// Static and shared by every instance; each Log helper checks it for null, so logging
        /// before a logger is set is skipped without error.
        /// </summary>
        public static ILogger Logger { get; set; }

        /// <summary>
        /// Cache for the SystemSettings getter, which reloads it while it is null or holds no
        /// items.
        /// </summary>
        private TorroZo.Common.Systems.SystemSettingCollection _systemSettings;


        /// <summary>
        /// Built on first RabbitMq access and then reused; stays null while no queue URI is
        /// configured.
        /// </summary>
        private Rest _rabbitMq = null;
        private Rest _dataCacheRedis;
        /// <summary>
        /// This and the two storage fields below are set at most once by their getters, which never
        /// rebuild them afterwards, even when the built client did not initialise.
        /// </summary>
        private Rest _productImageStorage;
        private Rest _bizDataStorage;
        private Rest _siteDataStorage;

        /// <summary>
        /// Replaces the shared static Logger only when a logger is passed, so calling Initialize
        /// without one keeps whatever logger was set before.
        /// </summary>
        protected SelsaBex(ILogger logger = null)
        {
            if (logger != null) Logger = logger;
        }

        public string AppClientGlobalSecretKey { get; private set; }

        public string AppClientTorroZoApiIssuer => "torrozo-platform";

        /// <summary>
        /// Public mutable fields, not properties; callers can change these expiry values at any
        /// time, and this class does not read them itself.
        /// </summary>
        public int AppClientAccessTokenExpiryInMinutes = 15;

        public int AppClientRefreshTokenExpiryInDays = 30;

        /// <summary>
        /// False until Initialize assigns it after building the instance.
        /// </summary>
        public bool IsInProduction { get; private set; }

        public string TorroZoApiServer { get; private set; }

        public string TorroZoAuthClientId { get; private set; }

        public string TorroZoAuthClientSecret { get; private set; }

        public string TorroZoAuthServer { get; private set; }

        public string TorroZoPushServer { get; private set; }

        public string TorroZoStorageServer { get; private set; }

        public string TorroZoPortalUrl { get; private set; }

        /// <summary>
        /// The connection-string and enable properties have public setters, so they can change
        /// after Initialize; the storage and queue getters read them only until their client
        /// exists, the Redis getter whenever its client is missing or uninitialised.
        /// </summary>
        public string DatabasesCoreDbConnectionString { get; set; }

        public string DataCachesRedisConnectionString { get; set; }
        /// <summary>
        /// Checked by the DataCacheRedis getter and again by CachemeAsync and FindmeAsync, which
        /// return null at once when it is false.
        /// </summary>
        public bool DataCacheRedisEnabled { get; set; }

        public string ProductImagesStorageConnectionString { get; set; }
        public string ProductImagesStorageEndpoint { get; set; }

        public string BizDataStorageConnectionString { get; set; }
        public string BizDataStorageEndpoint { get; set; }

        public string SiteDataStorageConnectionString { get; set; }
        public string SiteDataStorageEndpoint { get; set; }

        /// <summary>
        /// Timeout copied into the RestConfig of both the Redis cache client and the message-queue
        /// client when each is built.
        /// </summary>
        public int DataCacheDefaultTimeout = 100000;

        /// <summary>
        /// Shared DefaultTimeout for the three storage clients; it must be set before a storage
        /// property is first read, because each client copies the value when it is built.
        /// </summary>
        public int ProductImageBizDataDefaultTimeout;

        /// <summary>
        /// Separate from Presets.Platform.ElasticSearch.DefaultMaxSearchSize, which holds 200;
        /// changing one does not change the other.
        /// </summary>
        public int DefaultElasticSearchMaxSize = 1000;

        /// <summary>
        /// 600000 milliseconds is ten minutes.
        /// </summary>
        public int DefaultCancellationTokenTimeoutMilliseconds = 600000;

        public string ElasticSearchUri { get; private set; }

        public string ElasticSearchAuthUser { get; private set; }

        public string ElasticSearchAuthSecret { get; private set; }

        public bool ElasticSearchEnabled { get; set; }
        public string CloudflareAccountName { get; set; }
        public string CloudflareGlobalApiKey { get; set; }

        public string SendGridApiSecret { get; private set; }
        public string SendGridApiKeyId { get; private set; }


        public string PlatformTransactionalEmailSmtpHost { get; private set; }
        /// <summary>
        /// Parsed from its setting with GetIntegerValueFromObject in Initialize, as is the
        /// marketing port below.
        /// </summary>
        public int PlatformTransactionalEmailSmtpHostPort { get; private set; }
        public string PlatformTransactionalEmailSmtpUser { get; private set; }
        public string PlatformTransactionalEmailSmtpPassword { get; private set; }

        public string PlatformMarketingEmailSmtpHost { get; private set; }
        public int PlatformMarketingEmailSmtpHostPort { get; private set; }
        public string PlatformMarketingEmailSmtpUser { get; private set; }
        public string PlatformMarketingEmailSmtpPassword { get; private set; }

        public string TwilioAccountSid { get; private set; }
        public string TwilioAuthToken { get; private set; }
        public string TwilioDefaultSmsNumber { get; private set; }
        public string TwilioDefaultCountryCode { get; private set; }

        public string WildDuckServerApiKey { get; private set; }
        public string WildDuckServerEndpoint { get; private set; }
        public string EmailBccMonitorAddresses { get; private set; }
        public string SmsBccMonitorAddresses { get; private set; }
        public string HttpLoggerEndpoint { get; private set; }
        public string HttpLoggerBearerToken { get; private set; }

        /// <summary>
        /// Private and set only in Initialize; read solely by the RabbitMq getter, which builds its
        /// client from all four.
        /// </summary>
        private string RabbitMqUri { get; set; }
        private string RabbitMqAuthUser { get; set; }

        private string RabbitMqVhost { get; set; }
        private string RabbitMqAuthSecret { get; set; }

        /// <summary>
        /// Returns null while RabbitMqUri is null or empty; otherwise builds one message-queue
        /// client on first access and returns that same client afterwards, without checking an
        /// Initialized flag as the other client getters do.
        /// </summary>
        public Rest RabbitMq
        {
            get
            {
                if (_rabbitMq != null || (RabbitMqUri ?? "").IsNullOrEmpty()) return _rabbitMq;


                // new Uri throws UriFormatException when the configured value is not an absolute
                // URI; the exception leaves this getter, _rabbitMq stays null, and the next access
                // tries again.
                _rabbitMq = new Rest(new Uri(RabbitMqUri), RabbitMqVhost,
                    new RestConfig
                    {
                        DefaultTimeout = DataCacheDefaultTimeout,
                        OperationMode = RestMode.MessageQueue,
                        RestKey = RabbitMqAuthUser,
                        RestSecret = RabbitMqAuthSecret
                    }, logger: Logger);

                return _rabbitMq;
            }
        }

        public string GoogleMapApiKey { get; private set; }

        /// <summary>
        /// Rebuilds the client on every access while the current one is missing or reports not
        /// Initialized, and returns null in those cases, so every caller must check for null.
        /// </summary>
        public Rest DataCacheRedis
        {
            get
            {
                if (_dataCacheRedis == null || !_dataCacheRedis.Initialized)
                {
                    // Building needs both a connection string and the enable flag; when either is
                    // missing, any old uninitialised client is kept and null is returned.
                    if (DataCachesRedisConnectionString.IsNotNullOrEmpty() && DataCacheRedisEnabled == true)
                    {
                        _dataCacheRedis = new Rest(DataCachesRedisConnectionString,
                            new RestConfig
                            {
                                DefaultTimeout = DataCacheDefaultTimeout,
                                OperationMode = RestMode.Cache
                            }, Logger);
                    }
                }

                // The property pattern does not match a null field, so both never built and built
                // but not initialised yield null.
                return _dataCacheRedis is { Initialized: true } ? _dataCacheRedis : null;
            }
        }


        /// <summary>
        /// Builds its client once when a connection string exists; if that client reports
        /// Initialized false, it is kept but null is returned from then on, because the null check
        /// blocks a rebuild.
        /// </summary>
        public Rest ProductImageStorage
        {
            get
            {
                if (_productImageStorage == null && ProductImagesStorageConnectionString.IsNotNullOrEmpty())
                    _productImageStorage = new Rest(ProductImagesStorageConnectionString, new RestConfig
                    {
                        DefaultTimeout = ProductImageBizDataDefaultTimeout,
                        OperationMode = RestMode.Storage
                    }, Logger);
                // The pattern is not { Initialized: false } is true for null, so without a
                // connection string the null field itself is returned.
                return _productImageStorage is not { Initialized: false } ? _productImageStorage : null;
            }
        }

        /// <summary>
        /// Same build-once rules as ProductImageStorage, using the business-data connection string.
        /// </summary>
        public Rest BizDataStorage
        {
            get
            {
                if (_bizDataStorage == null &&
                    BizDataStorageConnectionString.IsNotNullOrEmpty())
                    _bizDataStorage = new Rest(BizDataStorageConnectionString,
                        new RestConfig { DefaultTimeout = ProductImageBizDataDefaultTimeout, OperationMode = RestMode.Storage }, Logger);
                return _bizDataStorage is not { Initialized: false } ? _bizDataStorage : null;
            }
        }


        /// <summary>
        /// Same rules again for site data; all three storage clients take their timeout from
        /// ProductImageBizDataDefaultTimeout.
        /// </summary>
        public Rest SiteDataStorage
        {
            get
            {
                if (_siteDataStorage == null &&
                    SiteDataStorageConnectionString.IsNotNullOrEmpty())
                    _siteDataStorage = new Rest(SiteDataStorageConnectionString,
                        new RestConfig { DefaultTimeout = ProductImageBizDataDefaultTimeout, OperationMode = RestMode.Storage }, Logger);
                return _siteDataStorage is not { Initialized: false } ? _siteDataStorage : null;
            }
        }

        /// <summary>
        /// Must be set before SystemSettings, TorroZoPlatformMerchantId or the product-id checks
        /// are used; Initialize sets it.
        /// </summary>
        public IGlobalSettingHelper SettingManager { get; set; }

        /// <summary>
        /// Loads through SettingManager on first read and again on every read while the cached
        /// collection is null or empty, so an empty settings store means one load per access.
        /// </summary>
        public SystemSettingCollection SystemSettings
        {
            get
            {
                if ((_systemSettings?.Count ?? 0) <= 0)
                    _systemSettings = SettingManager.LoadSystemSettings();
                return _systemSettings;
            }
        }

        //====== fetching common systemsettings  starts

        public long TorroZoPlatformMerchantId
        {
            get
            {
                // Looks up the system setting by exact, case-sensitive name; the null-conditionals
                // turn a null collection or a missing item into a null value.
                var settingValue = SystemSettings?
                    .FirstOrDefault(item => item.Name == SettingNames.Platform.TorroZoAccountId)?.Value;

                // A missing setting falls back to 1, the same id listed in
                // Presets.Platform.PredefinedPlatformAccountIds.
                if (settingValue == null)
                    settingValue = "1";

                return settingValue.GetLongIntegerValueFromObject();
            }
        }
        //====== fetching common systemsettings ends

        public static SelsaBex Initialize(IGlobalSettingHelper settingManager, ILogger logger = null)
        {
            // Each value is read once here and kept; later changes to app settings are not seen
            // until Initialize runs again. The first few keys are literals equal to the
            // SettingNames.Platform constants ApiServer, PushServer, AuthServer, StorageServer,
            // AuthClientId and AuthClientSecret, so editing a constant does not change what is
            // read here. Only the global secret key and the portal URL have fallbacks when their
            // setting is null.
            InstanceDefault = new SelsaBex(logger)
            {
                SettingManager = settingManager,
                TorroZoApiServer = settingManager.GetAppSettingValue("torrozo:platform:apiServer"),
                TorroZoPushServer = settingManager.GetAppSettingValue("torrozo:platform:pushServer"),
                TorroZoAuthServer = settingManager.GetAppSettingValue("torrozo:platform:authServer"),
                TorroZoStorageServer = settingManager.GetAppSettingValue("torrozo:platform:storageServer"),
                TorroZoAuthClientId = settingManager.GetAppSettingValue("torrozo:appClient:AuthClientId"),
                TorroZoAuthClientSecret = settingManager.GetAppSettingValue("torrozo:appClient:AuthClientSecret"),
                AppClientGlobalSecretKey = settingManager.GetAppSettingValue("torrozo:appClient:globalSecretKey") ??
                                           "<app-client-global-secret-key>",
                DatabasesCoreDbConnectionString = settingManager.GetAppSettingValue(SettingNames.Platform
                    .DatabasesCoreDbConnectionString),

                DataCachesRedisConnectionString = settingManager.GetAppSettingValue(SettingNames.Platform
                    .DataCacheRedisConnectionString),
                DataCacheRedisEnabled =
                    settingManager.GetAppSettingValue(SettingNames.Platform.DataCacheRedisEnabled).GetBooleanValueFromObject(),

                ProductImagesStorageConnectionString =
                    settingManager.GetAppSettingValue(SettingNames.Platform.ProductImagesStorageConnectionString),
                ProductImagesStorageEndpoint =
                    settingManager.GetAppSettingValue(SettingNames.Platform.ProductImagesStorageEndpoint),
                BizDataStorageConnectionString =
                    settingManager.GetAppSettingValue(SettingNames.Platform.BizDataStorageConnectionString),
                BizDataStorageEndpoint =
                    settingManager.GetAppSettingValue(SettingNames.Platform.BizDataStorageEndpoint),
                SiteDataStorageConnectionString =
                    settingManager.GetAppSettingValue(SettingNames.Platform.SiteDataStorageConnectionString),
                SiteDataStorageEndpoint = settingManager.GetAppSettingValue(SettingNames.Platform.SiteDataStorageEndpoint),
                TorroZoPortalUrl = settingManager.GetAppSettingValue(SettingNames.Platform.PortalUrl) ??
                                  "portal.torrozo.example",
                SendGridApiSecret = settingManager.GetAppSettingValue(SettingNames.Platform.SendGridApiSecret),
                SendGridApiKeyId = settingManager.GetAppSettingValue(SettingNames.Platform.SendGridApiKeyId),
                CloudflareAccountName = settingManager.GetAppSettingValue(SettingNames.Platform.CloudflareAccountName),
                CloudflareGlobalApiKey = settingManager.GetAppSettingValue(SettingNames.Platform.CloudflareGlobalApiKey),
                ElasticSearchUri = settingManager.GetAppSettingValue(SettingNames.Platform.ElasticSearchUri),
                ElasticSearchAuthUser =
                    settingManager.GetAppSettingValue(SettingNames.Platform.ElasticSearchAuthUser),
                ElasticSearchAuthSecret =
                    settingManager.GetAppSettingValue(SettingNames.Platform.ElasticSearchAuthSecret),
                ElasticSearchEnabled =
                    settingManager.GetAppSettingValue(SettingNames.Platform.ElasticSearchEnabled).GetBooleanValueFromObject(),
                PlatformTransactionalEmailSmtpHost =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TransactionalEmailSmtpHost),
                PlatformTransactionalEmailSmtpHostPort =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TransactionalEmailSmtpHostPort)
                        .GetIntegerValueFromObject(),
                PlatformTransactionalEmailSmtpUser =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TransactionalEmailSmtpUser),
                PlatformTransactionalEmailSmtpPassword =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TransactionalEmailSmtpPassword),
                PlatformMarketingEmailSmtpHost =
                    settingManager.GetAppSettingValue(SettingNames.Platform.MarketingEmailSmtpHost),
                PlatformMarketingEmailSmtpHostPort =
                    settingManager.GetAppSettingValue(SettingNames.Platform.MarketingEmailSmtpHostPort)
                        .GetIntegerValueFromObject(),
                PlatformMarketingEmailSmtpUser =
                    settingManager.GetAppSettingValue(SettingNames.Platform.MarketingEmailSmtpUser),
                PlatformMarketingEmailSmtpPassword =
                    settingManager.GetAppSettingValue(SettingNames.Platform.MarketingEmailSmtpPassword),
                TwilioAccountSid = settingManager.GetAppSettingValue(SettingNames.Platform.TwilioAccountSid),
                TwilioAuthToken = settingManager.GetAppSettingValue(SettingNames.Platform.TwilioAuthToken),
                TwilioDefaultSmsNumber =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TwilioDefaultSmsNumber),
                TwilioDefaultCountryCode =
                    settingManager.GetAppSettingValue(SettingNames.Platform.TwilioDefaultCountryCode),

                WildDuckServerEndpoint =
                    settingManager.GetAppSettingValue(SettingNames.Platform.WildDuckServerEndpoint),
                WildDuckServerApiKey = settingManager.GetAppSettingValue(SettingNames.Platform.WildDuckServerApiKey),
                SmsBccMonitorAddresses = settingManager.GetAppSettingValue(SettingNames.Platform.BccSmsMonitors),
                HttpLoggerEndpoint = settingManager.GetAppSettingValue(SettingNames.Platform.HttpLoggerEndpoint),
                HttpLoggerBearerToken = settingManager.GetAppSettingValue(SettingNames.Platform.HttpLoggerBearerToken),
                RabbitMqUri = settingManager.GetAppSettingValue(SettingNames.Platform.RabbitMqUri),
                RabbitMqAuthUser = settingManager.GetAppSettingValue(SettingNames.Platform.RabbitMqAuthUser),
                RabbitMqVhost = settingManager.GetAppSettingValue(SettingNames.Platform.RabbitMqVhost),
                RabbitMqAuthSecret = settingManager.GetAppSettingValue(SettingNames.Platform.RabbitMqAuthSecret),
                EmailBccMonitorAddresses =
                    settingManager.GetAppSettingValue(SettingNames.Platform.BccEmailMonitors),

                GoogleMapApiKey = settingManager.GetAppSettingValue(SettingNames.Platform.GoogleMapApiKey)
            };

            // Same key as SettingNames.Platform.IsProduction, written as a literal;
            // GetBooleanValueFromObject turns the stored string into the flag.
            InstanceDefault.IsInProduction = settingManager.GetAppSettingValue("torrozo:platform:isProduction")
                .GetBooleanValueFromObject();

            return InstanceDefault;
        }

        /// <summary>
        /// Sends a message to specific message queue to be picked up and processed by the workflow workers  
        /// </summary>
        public void QueueJob<T>(T message) where T : IWorkflowJobEntity
        {
            // The guard sits before the try, so a null message throws ArgumentNullException
            // without writing the error log.
            ArgumentNullException.ThrowIfNull(message);
            var messageType = message.GetType();
            try
            {
                // RabbitMq is null when no queue URI is configured, and the resulting exception is
                // caught below like any queue failure. The exchange is named from the message type
                // alone, the queue also from its schedule and failure state.
                RabbitMq.Queueme(message,
                    queueName: GetMessageQueueName(message),
                    exchangeName: GetMessageQueueExchangeName(message));
            }
            catch (Exception ex)
            {
                // Logs with the default EventId, the type name and the indented JSON of the
                // message, then rethrows.
                LogError(default, ex, "Queuing a job failed: object:{ObjectType}, msg: {Message} ",
                    messageType.Name, message?.JsonSerialize(true));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Finds the generic overload by reflection and closes it over the runtime type, so the
        /// name follows the concrete class rather than the static type at the call site;
        /// MakeGenericMethod throws ArgumentException when that type does not implement
        /// IWorkflowJobEntity.
        /// </summary>
        public string GetMessageQueueExchangeName(object messageObject)
        {
            ArgumentNullException.ThrowIfNull(messageObject);
            // Matches the public generic overload by name; this class declares exactly one generic
            // method of that name.
            var methodInfo = GetType().GetMethods().FirstOrDefault(c => c.Name.Equals("GetMessageQueueExchangeName") && c.IsGenericMethod);
            if (methodInfo == null)
                throw new TorroZoException("Unable to determine queue name for null object. ");
            // The generic overload takes no parameters, hence the null argument array.
            return (string)methodInfo.MakeGenericMethod(messageObject.GetType()).Invoke(this, null);
        }
        public string GetMessageQueueExchangeName<T>() where T : IWorkflowJobEntity
        {
            // Removes every occurrence of BaseEntity from the type name, so OrderSyncBaseEntity
            // gives OrderSync; a type named exactly BaseEntity becomes empty and is sent to
            // General.
            var queueName = typeof(T).Name.Replace("BaseEntity", string.Empty);
            if (queueName.IsNullOrEmpty())
                queueName = "General";
            return queueName;
        }

        /// <summary>
        /// Works out whether the job is due later or has failed before, then calls the generic
        /// overload for the runtime type with those two flags.
        /// </summary>
        public string GetMessageQueueName(object messageObject)
        {
            if (messageObject == null)
                throw new TorroZoException("Unable to determine queue name for null object. ");
            var type = messageObject.GetType();
            var isScheduled = false;
            var hasFailedAttempts = false;
            // Only job entities are inspected; any other type keeps both flags false, and the
            // generic call below then rejects it through its type constraint.
            if (typeof(IWorkflowJobEntity).IsAssignableFrom(type))
            {
                // Both properties are looked up by name as strings, so these names must stay in
                // step with the job entity classes.
                var scheduledTime =
                    messageObject.GetPropertyValue("ScheduledNextRunOnUtc")
                        .GetUtcDateTimeFromObjectValue();
                // Scheduled only when the time is a valid SQL date and still ahead: a job due at
                // 10:05 UTC and checked at 10:00 goes to the scheduled queue, one due at 09:55 to
                // the plain queue.
                isScheduled = scheduledTime.IsValidSqlDateTime() && scheduledTime > DateTime.UtcNow;
                var failedCount = messageObject.GetPropertyValue("FailedAttemptsSinceLastSuccessfulRun");
                // Any positive count, even 1, marks the job for the retry queue.
                hasFailedAttempts = failedCount.GetIntegerValueFromObject() > 0;
            }

            var methodInfo = GetType().GetMethods().FirstOrDefault(c => c.Name.Equals("GetMessageQueueName") && c.IsGenericMethod);
            if (methodInfo == null)
                throw new TorroZoException("Unable to determine queue name for null object. ");
            // Arguments are passed in the order isScheduledQueue, isFailedRetryQueue to match the
            // generic signature.
            return (string)methodInfo.MakeGenericMethod(messageObject.GetType()).Invoke(this,
                new object[] { isScheduled, hasFailedAttempts });
        }

        /// <summary>
        /// Retry takes precedence over scheduled: for InvoiceBaseEntity with a future run time and
        /// 2 failed attempts the name is Invoice_Retry, with no failures Invoice_Scheduled, and
        /// with neither plain Invoice.
        /// </summary>
        public string GetMessageQueueName<T>(bool isScheduledQueue, bool isFailedRetryQueue) where T : IWorkflowJobEntity
        {
            var queueName = typeof(T).Name.Replace("BaseEntity", string.Empty);
            if (isFailedRetryQueue)
                queueName += "_Retry";
            else if (isScheduledQueue)
                queueName += "_Scheduled";
            // Can be empty only when no suffix was added, for a type named exactly BaseEntity;
            // unlike the exchange name, which falls back to General, this case throws.
            if (queueName.IsNullOrEmpty())
                throw new TorroZoException("Unexpected empty queue name");
            return queueName;
        }


        /// <summary>
        /// Builds a site-relative path from an SEO-friendly slug and a prefix chosen by content
        /// type; an empty name falls back to the numeric id, so id 42 with no name yields a slug
        /// made from 42.
        /// </summary>
        public static string GetContentUrl(SiteContentType siteContentType, string contentName,
            long contentId, bool standardized = false)
        {
            var seoName = StringUtils.ToSeoFriendly(contentName.IsNullOrEmpty()
                ? contentId.ToString()
                : contentName);
            string prefix;
            // Media always gets the media prefix; the other listed types get theirs only when
            // standardized is true, and unlisted types never get one.
            switch (siteContentType)
            {
                case SiteContentType.Media:
                    prefix = "media";
                    break;
                case SiteContentType.Page:
                    prefix = standardized ? "pages" : "";
                    break;
                case SiteContentType.Post:
                    prefix = standardized ? "posts" : "";
                    break;
                case SiteContentType.PostCategory:
                    prefix = standardized ? "post-cats" : "";
                    break;
                case SiteContentType.Product:
                    prefix = standardized ? "products" : "";
                    break;
                case SiteContentType.ProductCategory:
                    prefix = standardized ? "prod-cats" : "";
                    break;
                case SiteContentType.SystemDefaultLandingPage:
                    prefix = standardized ? "_oe" : "";
                    break;
                case SiteContentType.PromotionProductCategory:
                    prefix = standardized ? "promotions" : "";
                    break;
                default:
                    prefix = "";
                    break;
            }

            // With an empty prefix, Join gives /slug and the leading slash makes //slug, which
            // Replace reduces to /slug; with the prefix pages the result is /pages/slug.
            return ("/" + string.Join("/", prefix, seoName)).Replace("//", "/");
        }


        /// <summary>
        /// The Log helpers are static wrappers over the ILogger extension methods; message is a
        /// structured template whose placeholders are filled from args in order.
        /// </summary>
        public static void LogCritical(string message, params object[] args)
        {
            Logger?.LogCritical(message, args);
        }

        public static void LogCritical(EventId eventId, string message, params object[] args)
        {
            Logger?.LogCritical(eventId, message, args);
        }

        public static void LogCritical(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogCritical(eventId, exception, message, args);
        }

        public static void LogDebug(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogDebug(eventId, exception, message, args);
        }

        public static void LogDebug(EventId eventId, string message, params object[] args)
        {
            Logger?.LogDebug(eventId, message, args);
        }

        public static void LogDebug(string message, params object[] args)
        {
            Logger?.LogDebug(message, args);
        }

        public static void LogError(EventId eventId, string message, params object[] args)
        {
            Logger?.LogError(eventId, message, args);
        }


        public static void LogError(string message, params object[] args)
        {
            Logger?.LogError(message, args);
        }

        /// <summary>
        /// The overload QueueJob uses, passing a default EventId when no preset applies.
        /// </summary>
        public static void LogError(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogError(eventId, exception, message, args);
        }

        public static void LogInformation(EventId eventId, string message, params object[] args)
        {
            Logger?.LogInformation(eventId, message, args);
        }

        public static void LogInformation(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogInformation(eventId, exception, message, args);
        }

        public static void LogInformation(string message, params object[] args)
        {
            Logger?.LogInformation(message, args);
        }

        public static void LogTrace(string message, params object[] args)
        {
            Logger?.LogTrace(message, args);
        }

        public static void LogTrace(EventId eventId, string message, params object[] args)
        {
            Logger?.LogTrace(eventId, message, args);
        }

        public static void LogTrace(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogTrace(eventId, exception, message, args);
        }

        public static void LogWarning(string message, params object[] args)
        {
            Logger?.LogWarning(message, args);
        }

        public static void LogWarning(EventId eventId, string message, params object[] args)
        {
            Logger?.LogWarning(eventId, message, args);
        }

        public static void LogWarning(EventId eventId, Exception exception, string message, params object[] args)
        {
            Logger?.LogWarning(eventId, exception, message, args);
        }


        /// <summary>
        /// Fixed names and value lists grouped by area; within this class only
        /// DefaultSalesChannelName reads one of them, SalesChannelCategoryName, as its fallback.
        /// </summary>
        public class DefaultNames
        {
            public class Platform
            {
                //================== OpenApi constants start
                public class OpenApi
                {
                    /// <summary>
                    /// HTTP header names; the code that sends a header and the code that reads it
                    /// must use these exact strings.
                    /// </summary>
                    public const string ApiKeyHeaderName = "oe-api-key";
                    public const string OperatingAccountIdHeaderName = "oe-oa-id";
                    public const string AuthenticatedAccountIdHeaderName = "oe-aa-id";
                    public const string OperatingSalesChannelIdHeaderName = "oe-os-id";

                    public const string SiteIdHeaderName = "oes-id";
                    public const string SiteFqdnHeaderName = "oes-fqdn";
                    public const string DeviceFingerprintHeaderName = "oes-fp";
                }
                //================== OpenApi constants end
            }

            public class Products
            {
                public const string ProductCategoryName = "Default Category";
            }

            public class Inventory
            {
                /// <summary>
                /// Numbered singular and plural pairs; each pair shares its number.
                /// </summary>
                public const string MeasureUnitName1 = "Unit";
                public const string MeasureUnitName1_Plural = "Units";
                public const string MeasureUnitName2 = "Piece";
                public const string MeasureUnitName2_Plural = "Pieces";
                public const string MeasureUnitName3 = "Pair";
                public const string MeasureUnitName3_Plural = "Pairs";
                public const string MeasureUnitName4 = "Box";
                public const string MeasureUnitName4_Plural = "Boxes";
                public const string MeasureUnitName5 = "Pack";
                public const string MeasureUnitName5_Plural = "Packs";
            }

            public class Directory
            {
                public const string TaxCategoryName = "Default";
            }


            public class Customers
            {
                public const string InStoreCustomer = "In Store Customer";
                public const string InStoreCustomerContactFirstName = "In Store";
                public const string InStoreCustomerContactLastName = "Contact";
            }


            public class Sales
            {
                public const string SalesChannelCategoryName = "Default";

                /// <summary>
                /// Maps each listed sales channel type to its own name; any other value, including
                /// enum members added later, gets SalesChannelCategoryName.
                /// </summary>
                public static string DefaultSalesChannelName(SalesChannelType salesChannelType)
                {
                    switch (salesChannelType)
                    {
                        case SalesChannelType.Normal:
                            return "Default Sales Channel";
                        case SalesChannelType.InStorePointOfSale:
                            return "Default POS";
                        case SalesChannelType.OSite:
                            return "Default eCommerce Site";
                        case SalesChannelType.Affiliate:
                            return "Affiliates";
                        case SalesChannelType.Reseller:
                            return "Resellers";
                        case SalesChannelType.Retailer:
                            return "Retailers";
                        case SalesChannelType.Distributor:
                            return "Distributors";
                        default:
                            return SalesChannelCategoryName;
                    }
                }
            }

            public class Shippings
            {
                public const string ShippingMethodName = "Default Shipping";
            }

            public class Campaigns
            {
                public class CampaignTypes
                {
                    /// <summary>
                    /// A shared mutable list: readonly fixes only the reference, so adding or
                    /// removing entries changes the list for every reader in the process.
                    /// </summary>
                    public static readonly List<string> DefaultCampaignTypes = new()
                    {
                        "Advertising",
                        "Direct Mail",
                        "Email",
                        "Telemarketing",
                        "Banner Ads",
                        "Seminar/Conference",
                        "Public Relations",
                        "Partners",
                        "Referral Program",
                        "Other"
                    };
                }
            }

            public class Entities
            {

                public class EntityCategories
                {
                    /// <summary>
                    /// The switch expression ends with a discard arm, so every EntityType gets a
                    /// name: the listed types their own, the rest Default Category.
                    /// </summary>
                    public static string DefaultCategoryName(EntityType entityType)
                    {
                        return entityType switch
                        {
                            EntityType.WebsiteNavigation => "Home Page",
                            EntityType.InventoryLocation => "Default Warehouse",
                            EntityType.Contact => "VIP  Contacts",
                            EntityType.CustomerGroup => "VIP Customers",
                            EntityType.MarketingCampaign => "Default Group",
                            _ => "Default Category"
                        };
                    }
                }
            }
        }

        public class Directory
        {
            public class Taxes
            {
                public const string DefaultTaxCategoryDefault = "Default Tax Category";
                public const string DefaultTaxCategoryTaxesOnShipping = "Shipping Taxes";
            }
        }

        public class Presets
        {
            /// <summary>
            /// Event ids are grouped by area: 1xxxxx database, 2xxxxx cache, 3xxxxx core, 4xxxxx
            /// API, 5xxxxx workflow and 9xxxxx general, so a new id belongs in its area's range.
            /// </summary>
            public class LogEventIds
            {
                public class Database
                {
                    public static EventId GeneralError = new(100000,
                        "GENERAL_ERROR");

                    public static EventId ExecutionError = new(100001,
                        "EXECUTION_ERROR");

                    public static EventId InsertError = new(100002,
                        "INSERT_ERROR");

                    public static EventId UpdateError = new(100003,
                        "UPDATE_ERROR");

                    public static EventId DeleteError = new(100004,
                        "DELETE_ERROR");

                    /// <summary>
                    /// Database ids step by 100 between groups: basic operations 100000 to 100004,
                    /// logic conflicts 100101, search 100201.
                    /// </summary>
                    public static EventId LogicConflicts = new(100101,
                        "LOGIC_CONFLICTS");

                    public static EventId ElasticError = new(100201,
                        "ELASTIC_SEARCH_ERROR");
                }

                public class Cache
                {
                    public static EventId AZURE_ERROR = new(200001, "AZURE_ERROR");

                    public static EventId REDIS_ERROR = new(200002, "REDIS_ERROR");
                }

                public class Core
                {
                    public static EventId GENERAL_ERROR = new(300000, "GENERAL_ERROR");
                }

                public class Api
                {
                    public static EventId GENERAL_ERROR = new(400000, "GENERAL_ERROR");
                }

                public class Workflow
                {
                    public static EventId GENERAL_WORKFLOW_SCHEDULER_ERROR =
                        new(500000,
                            "GENERAL_WORKFLOW_SCHEDULER_ERROR");

                    public static EventId GENERAL_WORKFLOW_TRANSITION_ERROR =
                        new(500001,
                            "GENERAL_WORKFLOW_TRANSITION_ERROR");

                    /// <summary>
                    /// Job errors start their own sub-range at 510000, apart from the scheduler and
                    /// transition errors at 500000 and 500001.
                    /// </summary>
                    public static EventId GENERAL_JOB_ERROR = new(510000,
                        "GENERAL_JOB_ERROR");
                }

                public class General
                {
                    public static EventId GENERAL_ERROR = new(900000,
                        "GENERAL_ERROR");

                    public static EventId BUSINESS_LOGIC_ERROR_MESSAGE =
                        new(900001, "BUSINESS_LOGIC_ERROR_MESSAGE");

                    /// <summary>
                    /// Same number as BUSINESS_LOGIC_ERROR_MESSAGE, held as a plain int and name
                    /// for code that needs them apart from an EventId.
                    /// </summary>
                    public static int BusinessLogicCustomErrorId = 900001;
                    public static string BusinessLogicCustomErrorName = "Business Logic Custom Error";
                }
            }

            public class Platform
            {
                //===================  TorroZo platform level settings starts
                public const string TorroZoAuthenticationScheme = "TorroZoAuth";

                /// <summary>
                /// Holds the same id that TorroZoPlatformMerchantId falls back to when its setting
                /// is missing.
                /// </summary>
                public static readonly long[] PredefinedPlatformAccountIds = new long[] { 1 };

                public class TorroZoProducts
                {
                    /// <summary>
                    /// Static caches filled on first use from system settings; they live for the
                    /// whole process, so a changed setting is picked up only while a cached list is
                    /// still empty.
                    /// </summary>
                    private static List<long> torrozoSubscriptionProductIds { get; set; }
                    private static List<long> torrozoDomainRegistrationProductIds { get; set; }

                    public static bool IsTorroZoSubscriptionProduct(long productId)
                    {
                        if ((torrozoSubscriptionProductIds?.Count ?? 0) == 0)
                        {
                            // Needs Initialize to have run, since Instance throws otherwise; a
                            // missing setting falls back to the fixed id list in the code.
                            var idString = SelsaBex.Instance.SystemSettings.FirstOrDefault(item
                                => item.Name == SettingNames.Platform.TorroZoSubscriptionProductIds)?.Value ?? "2300";
                            // Parses the comma-separated value; if it yields no ids, the list
                            // stays empty and the next call parses again.
                            torrozoSubscriptionProductIds = new List<long>(idString.GetLongIntArrayFromString(","));
                        }

                        // Linear search over the cached ids; the domain-registration check below
                        // follows the same steps with its own setting and fallback.
                        return torrozoSubscriptionProductIds.Any(item => item == productId);
                    }

                    public static bool IsTorroZoDomainRegistrationProduct(long productId)
                    {
                        if ((torrozoDomainRegistrationProductIds?.Count ?? 0) == 0)
                        {
                            var idString = SelsaBex.Instance.SystemSettings.FirstOrDefault(item
                                => item.Name == SettingNames.Platform.TorroZoDomainRegistrationProductIds)?.Value ?? "19";
                            torrozoDomainRegistrationProductIds = new List<long>(idString.GetLongIntArrayFromString(","));
                        }

                        return torrozoDomainRegistrationProductIds.Any(item => item == productId);
                    }
                }

                public class OSites
                {
                    public const double ViewHistoryPreserveInSeconds = 2592000; // 30 days
                }

                public class Domains
                {
                    public const string TorroZoNs1 = "hal.ns.cloudflare.com";
                    public const string TorroZoNs2 = "kami.ns.cloudflare.com";
                }

                public class Emails
                {
                    public class MailSevers
                    {
                        /// <summary>
                        /// App setting naming the DNS server for MX look-ups, e.g. "127.0.0.1:5353" (port 53
                        /// when none is given); the system's resolver is asked when it is unset.
                        /// </summary>
                        public static string DnsNameServerSettingName = "torrozo:platform:emails:dnsNameServer";

                        /// <summary>
                        /// The domain's MX hosts, most preferred first, without the trailing dot; empty
                        /// when the domain has none.
                        /// </summary>
                        public static async Task<List<string>> ExtractMxRecords(string domain)
                        {
                            // Uses InstanceDefault rather than Instance, so before Initialize the
                            // value is null and the system resolver is used.
                            var nameServer = InstanceDefault?.SettingManager?.GetAppSettingValue(DnsNameServerSettingName);
                            // IPEndPoint.Parse throws FormatException for a value that is not an
                            // IP address with an optional port; host names are not accepted here.
                            var endPoint = nameServer.IsNullOrEmpty() ? null : System.Net.IPEndPoint.Parse(nameServer);
                            // Parse leaves Port at 0 when none is written, so the library's
                            // default DNS port is filled in.
                            if (endPoint?.Port == 0) endPoint.Port = DnsClient.NameServer.DefaultPort;
                            var client = endPoint == null
                                ? new DnsClient.LookupClient()
                                : new DnsClient.LookupClient(endPoint);
                            // Only the MX records in the answer section are used from the
                            // response.
                            var response = await client.QueryAsync(domain, DnsClient.QueryType.MX);
                            // OrderBy is stable, so records of equal preference keep the order the
                            // server sent; preferences 20 for mx2.example. and 10 for mx1.example.
                            // give mx1.example then mx2.example.
                            return response.Answers.MxRecords().OrderBy(mx => mx.Preference)
                                .Select(mx => mx.Exchange.Value.TrimEnd('.')).ToList();
                        }

                        /// <summary>
                        /// Whether the host is the platform's own mail server (setting
                        /// Kubernetes.MailServers, else its default name).
                        /// </summary>
                        public static bool IsExchangeServerInternal(string host)
                        {
                            // Reads the Kubernetes mail-server DNS name setting, falling back to
                            // the built-in default name when the instance, the setting helper or
                            // the value is null.
                            var mailServer = InstanceDefault?.SettingManager?.GetAppSettingValue(
                                                 SettingNames.Kubernetes.MailServers.MailServerServiceDnsNameSettingName)
                                             ?? SettingNames.Kubernetes.MailServers.MailServerServiceDefaultDnsName;
                            // Both sides lose a trailing dot and are compared ignoring case, and a
                            // null host yields false through the == true check;
                            // TORROZO-EMAILS-HOST.default.svc. matches the default name.
                            return host?.TrimEnd('.').Equals(mailServer.TrimEnd('.'), StringComparison.OrdinalIgnoreCase) == true;
                        }
                    }
                }

                public class SystemDefinedActions
                {
                    public const string MESSAGES_SALES_ORDER_CONFIRMATION = "msg.sales.order.confirmation";
                    public const string MESSAGES_SALES_ORDER_INVOICE = "msg.sales.order.invoice";
                    public const string MESSAGES_SALES_ORDER_PACKING = "msg.sales.order.packingslip";
                    public const string MESSAGES_MARKETING_EMAIL_TEMPLATE = "msg.marketing.email.template";
                }

                public class ElasticSearch
                {
                    public const int DefaultMaxSearchSize = 200;
                }

                //===================  TorroZo platform level settings ends
            }

            public class Dev
            {
                public const string ConsoleDivider = "=============================================";
            }
        }

        /// <summary>
        /// Configuration key names: the colon-separated ones are app settings read through
        /// GetAppSettingValue, the dotted TorroZo.System ones are system settings looked up in
        /// SystemSettings.
        /// </summary>
        public class SettingNames
        {
            public class OSite
            {
            }

            public class Account
            {
                //============= Contact Name format starts ====================
                public const string ContactFormatPlaceholder_FirstName = "FirstName";
                public const string ContactFormatPlaceholder_LastName = "LastName";
                public const string ContactFormatPlaceholder_MiddleName = "MiddleName";

                /// <summary>
                /// Substitutes the placeholders in the order first, middle, last; the format
                /// LastName, FirstName with first name Ann and last name Lee gives Lee, Ann when
                /// the helper returns each name unchanged.
                /// </summary>
                public static string FormatContactName(string format, string firstName, string middleName,
                    string lastName)
                {
                    // Replace is case-sensitive, so firstname in lower case stays as written;
                    // placeholders missing from the format are ignored.
                    return format
                        .Replace(ContactFormatPlaceholder_FirstName, firstName.GetStringValueOrEmpty(true))
                        .Replace(ContactFormatPlaceholder_MiddleName, middleName.GetStringValueOrEmpty(true))
                        .Replace(ContactFormatPlaceholder_LastName, lastName.GetStringValueOrEmpty(true));
                }
                //============= Contact Name format end ====================
            }

            public class AuthClaimNames
            {
                //============= TorroZo custom Claim Names Start ====================
                public const string OwnerAccountId = "ownerAccountId";
                public const string OwnerAccountName = "ownerAccountName";
                public const string AccountId = "accountId";
                public const string AccountName = "accountName";
                public const string OperatingAccountId = "operatingAccountId";
                public const string OperatingAccountName = "operatingAccountName";
                public const string ContactId = "contactId";
                public const string ContactFirstName = "contactFirstName";
                public const string ContactLastName = "contactLastName";
                public const string CustomerId = "customerId";
                public const string CustomerName = "customerName";
                //============= TorroZo custom Claim Names END ====================
            }

            public class Platform
            {


                //===================  TorroZo platform level settings starts
                public const string TorroZoAccountId = "TorroZo.System.Platform.Account.Id"; // for an SaaS environment, there will be multiple clients account Ids 
                public const string TorroZoAccountDefaultLanguageId = "TorroZo.System.Platform.Account.Defualt.Language.Id";
                /// <summary>
                /// Read by TorroZoProducts; each value is a comma-separated list of product ids.
                /// </summary>
                public const string TorroZoSubscriptionProductIds = "TorroZo.System.Platform.SubscriptionProductIds";
                public const string TorroZoDomainRegistrationProductIds = "TorroZo.System.Platform.DomainRegistrationProductIds";

                /// <summary>
                /// These equal literals used in Initialize; keep both in step when changing either.
                /// </summary>
                public const string ApiServer = "torrozo:platform:apiServer";
                public const string AuthServer = "torrozo:platform:authServer";
                public const string PushServer = "torrozo:platform:pushServer";
                public const string StorageServer = "torrozo:platform:storageServer";
                public const string IsProduction = "torrozo:platform:isProduction";
                public const string AuthClientId = "torrozo:appClient:AuthClientId";
                public const string AuthClientSecret = "torrozo:appClient:AuthClientSecret";


                /// <summary>
                /// Most keys below are static string rather than const, so they are not
                /// compile-time constants and can be reassigned at run time.
                /// </summary>
                public static string DatabasesCoreDbConnectionString = "torrozo:platform:databases:coreConnectionString";
                public const string DataCacheAzureStorageEndpoint =
                    "torrozo:platform:dataCaches:azureStorageEndpoint";

                public static string DataCacheAzureStorageConnectionString =
                    "torrozo:platform:dataCaches:azureStorageConnectionString";

                public static string DataCacheAzureStorageEnabled =
                    "torrozo:platform:dataCaches:azureStorageEnabled";

                public static string DataCacheRedisConnectionString =
                    "torrozo:platform:dataCaches:redisConnectionString";

                public static string DataCacheRedisEnabled =
                    "torrozo:platform:dataCaches:redisEnabled";

                public static string ProductImagesStorageConnectionString =
                    "torrozo:platform:storage:s3:productImages";

                public static string ProductImagesStorageEndpoint =
                    "torrozo:platform:storage:productImages:endpoint";

                public static string BizDataStorageConnectionString =
                    "torrozo:platform:storage:s3:bizData";

                public static string BizDataStorageEndpoint =
                    "torrozo:platform:storage:bizData:endpoint";

                public static string SiteDataStorageConnectionString =
                    "torrozo:platform:storage:s3:siteData";

                public static string SiteDataStorageEndpoint =
                    "torrozo:platform:storage:siteData:endpoint";

                public static string StripeSecretKey =
                    "torrozo:platform:paymentSolutions:stripe:secretKey";

                public static string PortalUrl =
                    "torrozo:platform:portalUrl";

                public static string CloudflareAccountName =
                    "torrozo:platform:domains:cloudflare:account";

                public static string CloudflareGlobalApiKey =
                    "torrozo:platform:domains:cloudflare:globalApiKey";

                public static string SendGridApiSecret =
                    "torrozo:platform:emails:sendgrid:apiSecret";

                public static string SendGridApiKeyId =
                    "torrozo:platform:emails:sendgrid:apiKeyId";

                public static string ElasticSearchEnabled =
                    "torrozo:platform:search:elastic:enabled";

                public static string ElasticSearchUri =
                    "torrozo:platform:search:elastic:uri";

                public static string ElasticSearchAuthUser =
                    "torrozo:platform:search:elastic:authUser";

                public static string ElasticSearchAuthSecret =
                    "torrozo:platform:search:elastic:authSecret";

                public static string TransactionalEmailSmtpHost =
                    "torrozo:platform:emails:smtp:transactional:host";

                public static string TransactionalEmailSmtpHostPort =
                    "torrozo:platform:emails:smtp:transactional:port";

                public static string TransactionalEmailSmtpUser =
                    "torrozo:platform:emails:smtp:transactional:username";

                public static string TransactionalEmailSmtpPassword =
                    "torrozo:platform:emails:smtp:transactional:password";

                public static string MarketingEmailSmtpHost =
                    "torrozo:platform:emails:smtp:marketing:host";

                public static string MarketingEmailSmtpHostPort =
                    "torrozo:platform:emails:smtp:marketing:port";

                public static string MarketingEmailSmtpUser =
                    "torrozo:platform:emails:smtp:marketing:username";

                public static string MarketingEmailSmtpPassword =
                    "torrozo:platform:emails:smtp:marketing:password";

                public static string TwilioAccountSid =
                    "torrozo:platform:messaging:twilio:accountSid";

                public static string TwilioAuthToken =
                    "torrozo:platform:messaging:twilio:authToken";

                public static string TwilioDefaultSmsNumber =
                    "torrozo:platform:messaging:twilio:defaultSmsNumber";

                public static string TwilioDefaultCountryCode =
                    "torrozo:platform:messaging:twilio:defaultCountryCode";

                public static string WildDuckServerEndpoint =
                    "torrozo:platform:messaging:wildduck:endpoint";

                public static string WildDuckServerApiKey =
                    "torrozo:platform:messaging:wildduck:apikey";

                public static string BccSmsMonitors =
                    "torrozo:platform:messaging:bccSmsMonitors";

                public static string HttpLoggerEndpoint =
                    "torrozo:platform:messaging:logging:logtail:url";

                public static string HttpLoggerBearerToken =
                    "torrozo:platform:messaging:logging:logtail:bearer_token";

                /// <summary>
                /// The value is handed to new Uri by the RabbitMq getter, so it must be an absolute
                /// URI.
                /// </summary>
                public static string RabbitMqUri =
                    "torrozo:platform:messaging:queues:rabbitmq:hostname";

                public static string RabbitMqVhost =
                    "torrozo:platform:messaging:queues:rabbitmq:vhost";

                public static string RabbitMqAuthUser =
                    "torrozo:platform:messaging:queues:rabbitmq:authUser";

                public static string RabbitMqAuthSecret =
                    "torrozo:platform:messaging:queues:rabbitmq:authSecret";

                public static string BccEmailMonitors =
                    "torrozo:platform:emails:bccEmailMonitors";

                public static string GoogleMapApiKey =
                    "torrozo:platform:google:maps:apiKey";
            }

            //===================  TorroZo platform level settings ends

            public class Emails
            {
                public static string SpamReportDailyTemplate = "torrozo:platform:emails:spam-report:daily";
            }


            public class Kubernetes
            {
                public static string KubernetesConfig = "torrozo:platform:k8s:config";

                public static class MailServers
                {
                    /// <summary>
                    /// Read by IsExchangeServerInternal, which uses the default name below when
                    /// this setting is absent.
                    /// </summary>
                    public static string MailServerServiceDnsNameSettingName = "torrozo:platform:k8s:servers:mail-server:dns";
                    public static string MailServerServiceDefaultDnsName = "torrozo-emails-host.default.svc";
                }

                public static class OSites
                {
                    public static string SiteIngressTemplate = "torrozo:platform:k8s:templates:ingress:site-domain";
                }
            }
        }

        /// <summary>
        /// Returns null without touching the cache when Redis is disabled, the expiry is zero or
        /// negative, or no initialised client is available; otherwise passes the entry to the cache
        /// client with the given expiry and grace, by default 3 seconds and 86400 seconds.
        /// </summary>
        public async Task<ResponseMessage> CachemeAsync(object queryObject, object data, int expiryInSeconds = 3, int graceInSeconds = 86400)
        {
            if (!DataCacheRedisEnabled || expiryInSeconds <= 0) return await Task.FromResult<ResponseMessage>(null);
            return await (DataCacheRedis?.CachemeAsync(queryObject, data, expiryInSeconds, graceInSeconds) ??
                          Task.FromResult<ResponseMessage>(null));
        }

        /// <summary>
        /// Returns null for T when Redis is disabled; otherwise asks the cache client, passing
        /// every option through unchanged, or yields null when the client is unavailable, and logs
        /// the time spent.
        /// </summary>
        public async Task<T> FindmeAsync<T>(object queryObject, bool returnExpired = false, bool returnInGrace = true, Func<T, Task<bool>> additionalValidation = null, Func<Task<T>> refreshAction = null) where T : class
        {
            if (!DataCacheRedisEnabled) return default;
            Stopwatch sw = Stopwatch.StartNew();
            var result = await (DataCacheRedis?.FindmeAsync<T>(queryObject, returnExpired, returnInGrace, additionalValidation, refreshAction) ??
                                Task.FromResult<T>(default));
            sw.Stop();
            // Logged at information level for every lookup, including misses and unavailable
            // clients; the string is interpolated before it reaches the logger, so it carries no
            // structured placeholders.
            LogInformation($"[Cache-Findme] I spent {sw.ElapsedMilliseconds} ms for {queryObject?.GetType().Name}");
            return result;
        }
    }
}
