/*
 * Bearer is 0, so an unset token type reads as Bearer.
 */
namespace TorroZo.Common.Users;

public enum AppTokenType
{
    Bearer = 0,
    AccessToken = 10,
    IdToken = 11,
    RefreshToken = 12,
}
