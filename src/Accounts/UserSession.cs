/*
 * Declares enums for token kinds, client confidentiality and how client consent is obtained;
 * Bearer takes 0 by position.
 */
using System;

namespace TorroZo.Common.Accounts;

[Flags]
public enum AppTokenType
{
    Bearer,
    AccessToken = 10,
    IdToken = 11,
    RefreshToken = 12,
}

public enum AppClientType
{
    Public = 0,
    Confidential = 1
}

public enum AppClientConsentType
{
    Implicit = 0,
    Explicit = 10,
    External = 20,
    Systematic  = 30,
}
