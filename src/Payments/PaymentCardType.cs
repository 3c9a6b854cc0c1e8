/*
 * Declares card brands and card funding types; in each, Unknown takes 0, so an unset value reads
 * as Unknown.
 */
using System;

namespace TorroZo.Common.Payments;

[Flags]
public enum PaymentCardType
{
    Unknown,
    AmericanExpress = 10,
    DinersClub = 20,
    Discover = 30,
    Jcb = 40,
    MasterCard = 50,
    UnionPay = 60,
    Visa = 70,
}

[Flags]
public enum PaymentCardFundingType
{
    Unknown,
    Credit = 10,
    Debit = 20,
    Prepaid = 30,
}
