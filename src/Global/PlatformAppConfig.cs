/*
 * Extends the shared configuration with platform app-client settings. The base constructor first
 * fills the resource sections from the JSON using the "platform" key suffix. This constructor then
 * reads the global secret key from the same JSON, falling back to a fixed placeholder when the key
 * is missing. PlatformPresets keeps header names as constants.
 */
using Microsoft.Extensions.Logging;
using TorroZo.Common.Helpers;
using TorroZo.Common.Platform;

namespace TorroZo.Common.Global;

public class PlatformAppConfig: BaseAppConfig
{
    /// <summary>
    /// Field initializers run before the base constructor, so these defaults already hold while the
    /// resource sections are being built.
    /// </summary>
    public int AppClientAccessTokenExpiryInMinutes = 15;
    public int AppClientRefreshTokenExpiryInDays = 30;
    public PlatformAppConfig(string jsonConfig, ILogger? logger = null) : base(CoreApp.Platform, jsonConfig, logger)
    {
        // Runs after the base constructor, so JsonConfig is already assigned here.
        AppClientGlobalSecretKey = JsonConfigParser.GetValue(
            JsonConfig!, "torrozo:appClient:globalSecretKey", "YOUR_APP_CLIENT_GLOBAL_SECRET_KEY");
    }

    /// <summary>
    /// Read from the "torrozo:appClient:globalSecretKey" setting; a placeholder when it is unset.
    /// </summary>
    public string AppClientGlobalSecretKey { get; }
    public string AppClientTorroZoApiIssuer => "torrozo-platform";
    
}

public static class PlatformPresets
{
    public static class Nexus
    {
        public const string SiteIdHeaderName = "oes-id";
        public const string SiteFqdnHeaderName = "oes-fqdn";
        public const string OperatingSalesChannelIdHeaderName = "oe-os-id";
        public const string OperatingAccountIdHeaderName = "oe-oa-id";
    }
}
