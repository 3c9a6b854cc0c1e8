/*
 * Declares enums for whether a premise serves the public and what an address is used for.
 */
using System;

namespace TorroZo.Common.Addresses;

[Flags]
public enum PremiseType
{
    PublicServicingPremise = 0,
    NonPublicPremise = 10
}

[Flags]
public enum AddressPurpose
{
    PremiseLocation = 0,
    ShippingAddress = 10,
    BillingAddress = 20
}
