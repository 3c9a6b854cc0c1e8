/*
 * Per-account name/value setting with creation and update times; it has no DbColumn attributes.
 */
namespace TorroZo.Common.Systems;

public class TorroZoAccountSetting : BaseEntity
{
    public required string SettingName { get; set; }
    public required string SettingValue { get; set; }
    public long TorroZoAccountId { get; set; }
    public DateTime CreatedOnUtc { get; set; }
    public DateTime UpdatedOnUtc { get; set; }
}
