/*
 * Keeps a Stripe customer id together with an optional SetupIntent and PaymentIntent.
 */
using Stripe;

namespace TorroZo.Common.Payments.Stripe;

public class StripePaymentMethodSetting
{
    public string? CustomerId { get; set; }
    public SetupIntent? SetupIntent { get; set; }
    public PaymentIntent? PaymentIntent { get; set; }
 
}
