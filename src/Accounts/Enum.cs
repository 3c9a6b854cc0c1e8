/*
 * Declares enums for a contact's salutation and gender; in both, 0 means unknown or unspecified.
 */
using System;

namespace TorroZo.Common.Accounts;

[Flags]
public enum ContactSalutation
{
    Unknown = 0,
    Mr = 10,
    Ms = 20,
    Mrs = 30,
    Miss = 40,
    Dr = 50,
    Prof = 60,
}

[Flags]
public enum Gender
{
    Unspecified,
    Male,
    Female
}
