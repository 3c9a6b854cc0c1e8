/*
 * Declares the setup states of a payment solution, with Active as the zero default.
 */
namespace TorroZo.Common.Payments;

public enum PaymentSolutionSetupStatus
{
    Active,
    Pending = 10,
    AcceptPaymentOnly = 10,
    Disabled = 20,
    Rejected = 30,

    Error = 99
}
