/*
 * Declares lookups for a system setting by name, raw system and app setting values, and loading
 * all system settings; the value lookups return string?, so callers must handle null.
 */
using TorroZo.Common.Systems;

namespace TorroZo;

public interface IGlobalSettingHelper
{
    SystemSetting GetSystemSetting(string settingName);
    string? GetSystemSettingValue(string settingName);
    string? GetAppSettingValue(string settingName);
    SystemSettingCollection LoadSystemSettings();

}
