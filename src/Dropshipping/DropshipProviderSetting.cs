/*
 * Defines per-account API key and secret columns for one DropshipProvider value, mapped to
 * Dropshipping_Settings, plus a typed collection of such settings.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Dropshipping;

[RestmeDbCollection("Dropshipping_Settings")]
public class DropshipProviderSetting : BaseEntity
{
    [DbColumn]
    public DropshipProvider Provider { get; set; }

    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public required string ApiKey { get; set; }

    [DbColumn]
    public required string ApiSecret { get; set; }
}

public class DropshipProviderSettingCollection
    : BaseEntityCollection<DropshipProviderSetting>
{
}
