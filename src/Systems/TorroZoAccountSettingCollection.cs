/*
 * Typed collection of TorroZoAccountSetting entities, with no members of its own.
 */
namespace TorroZo.Common.Systems;

public class TorroZoAccountSettingCollection : BaseEntityCollection<TorroZoAccountSetting>
{
}
