/*
 * Values step by ten, and Unknown, 0, is the default.
 */
namespace TorroZo.Common.Users;

public enum ContactSalutation
{
    Unknown = 0,
    Mr = 10,
    Ms = 20,
    Mrs = 30,
    Miss = 40,
    Dr = 50,
    Prof = 60
}
