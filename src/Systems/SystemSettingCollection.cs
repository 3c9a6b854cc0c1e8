/*
 * Typed collection of SystemSetting entities, with no members of its own.
 */
namespace TorroZo.Common.Systems;

public class SystemSettingCollection : BaseEntityCollection<SystemSetting>
{
}
