/*
 * Public is 0, so an unset client type reads as Public.
 */
namespace TorroZo.Common.Users;

public enum AppClientType
{
    Public = 0,
    Confidential = 1
}
