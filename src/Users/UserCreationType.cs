/*
 * Unspecified is 0, which is the value an unset creation type takes.
 */
namespace TorroZo.Common.Users;

public enum UserCreationType
{
    Unspecified = 0,
    BySystem = 1,
    BySelf = 10,
    ByTorroZoAccount = 20,
}
