/*
 * Reads settings by name from whichever configuration source the chosen constructor supplied.
 * System-setting lookups search a freshly constructed SystemSettingCollection by exact name and
 * return the first match's value, or null when nothing matches.
 */
using Microsoft.Extensions.Configuration;
using TorroZo.Common.Systems;

namespace TorroZo;

public class GlobalSettingHelper : IGlobalSettingHelper
{
    private readonly IConfiguration                _config;
    private readonly ConfigurationManager _configurationManager;

    public GlobalSettingHelper(IConfiguration configuration)
    {
        _config = configuration;
    }

    public GlobalSettingHelper(ConfigurationManager configurationManager)
    {
        _configurationManager = configurationManager;
    }


    public string GetAppSettingValue(string settingName)
    {
        // Each constructor sets only one source, so the null check on _configurationManager picks
        // the one that was supplied.
        return _configurationManager == null ? _config[settingName] : _configurationManager[settingName];
    }

    public SystemSettingCollection LoadSystemSettings()
    {
        return new SystemSettingCollection(); 
    }

    /// <summary>
    /// The first system setting of that name, or null.
    /// </summary>
    public SystemSetting GetSystemSetting(string settingName)
    {
        return LoadSystemSettings().FirstOrDefault(setting => setting.Name == settingName);
    }

    public string? GetSystemSettingValue(string settingName)
    {
        return GetSystemSetting(settingName)?.Value;
    }
}
