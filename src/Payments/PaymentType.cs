/*
 * Declares whether a payment is receivable or payable, with receivable as the default.
 */
using System;

namespace TorroZo.Common.Payments;

[Flags]
public enum PaymentType
{
    AccountReceivable,
    AccountPayable = 10
}
