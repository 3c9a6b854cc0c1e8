/*
 * Unspecified is 0, which is the value an unset field takes.
 */
namespace TorroZo.Common.Users;

public enum Gender
{
    Unspecified = 0,
    Male = 1,
    Female = 2
}
