/*
 * Name/value system setting in system_settings. The three-argument constructor stores the given id
 * in LegacyId.
 */
namespace TorroZo.Common.Systems;

[RestmeDbCollection("system_settings")]
public class SystemSetting : BaseEntity
{
    public SystemSetting()
    {
    }

    public SystemSetting(long settingId, string settingName, string value)
    {
        LegacyId = settingId;
        Name = settingName;
        Value = value;
    }

    [DbColumn] public string Name { get; set; }

    [DbColumn] public string Value { get; set; }
}
