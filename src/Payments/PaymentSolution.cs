namespace TorroZo.Common.Payments;

/// <summary>
/// The gateway or way of paying that a payment solution uses; Unspecified (0) when none is set.
/// </summary>
public enum PaymentSolutionType
{
    Unspecified = 0,
    Cash = 10,
    Stripe = 20,
    SagePay = 30,
    Paypal = 40
}

/// <summary>
/// Where the payment of an order stands; Pending (0) before any attempt.
/// </summary>
public enum PaymentStatus
{
    Pending = 0,
    Authorized = 10,
    Paid = 20,
    Refunded = 30,
    Voided = 40,
    Failed = 50
}

/// <summary>
/// A payment solution that an account or site has set up.
/// </summary>
public class PaymentSolution : BaseEntity;

public class PaymentSolutionCollection : BaseEntityCollection<PaymentSolution>;

/// <summary>
/// A way of paying offered under a payment solution.
/// </summary>
public class PaymentMethod : BaseEntity;

/// <summary>
/// The outcome of one payment attempt as the gateway gave it.
/// </summary>
public class PaymentTransactionResult;
