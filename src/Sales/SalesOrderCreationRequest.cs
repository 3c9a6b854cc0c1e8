using TorroZo.Common.Accounts;
using TorroZo.Common.Addresses;
using TorroZo.Common.Customers;
using TorroZo.Common.Payments;
using TorroZo.Common.Payments.Cash;

namespace TorroZo.Common.Sales;

/// <summary>
/// Payload required to initiate a new sales order.
///
/// Behaviour flags control pipeline execution:
/// - AttemptPaymentAuthorise: authorize payment after order creation.
/// - AttemptPaymentCharge: capture payment after order creation.
/// - VoidOrderOnPaymentFailure: cancel the order if payment fails.
/// - CreateNewAccount: provision a new customer account during order process.
///
/// Rules:
/// - NewUsername, NewUserEmail, and NewUserPassword are only relevant when CreateNewAccount is true.
/// - PaymentMethod, PaymentCardData, and PaymentCashData are relevant when charging or authorizing.
/// </summary>
public class SalesOrderCreationRequest
{
    /// <summary> Base order object constructed from the cart / checkout session. </summary>
    public required SalesOrder Order { get; set; }

    /// <summary> Site identifier where the order was placed. </summary>
    public long CreatedBySiteId { get; set; }

    /// <summary> Whether to attempt a payment authorisation during order creation. </summary>
    public bool AttemptPaymentAuthorise { get; set; }

    /// <summary> Whether to attempt a payment capture during order creation. </summary>
    public bool AttemptPaymentCharge { get; set; }

    /// <summary> Indicates that this is a create-new-account order. </summary>
    public bool CreateNewAccount { get; set; }

    /// <summary> If payment fails, the order should be voided / cancelled. </summary>
    public bool VoidOrderOnPaymentFailure { get; set; }

    /// <summary>Customer submitting the order.</summary>
    public required Customer Customer { get; set; }

    /// <summary>Contact person placing the order.</summary>
    public required Contact Contact { get; set; }

    /// <summary>Shipping address for the order.</summary>
    public required Address ShippingAddress { get; set; }

    /// <summary>Billing address for the order.</summary>
    public required Address BillingAddress { get; set; }

    /// <summary>Payment method object.</summary>
    public required PaymentMethod PaymentMethod { get; set; }

    /// <summary>Card data when paying by card.</summary>
    public required PaymentCardData PaymentCardData { get; set; }

    /// <summary>Cash payment data when paying by cash.</summary>
    public required PaymentCashData PaymentCashData { get; set; }

    /// <summary>Username for the new account (only when CreateNewAccount is true).</summary>
    public required string NewUsername { get; set; }

    /// <summary>Email for the new account (only when CreateNewAccount is true).</summary>
    public required string NewUserEmail { get; set; }

    /// <summary>Password for the new account (only when CreateNewAccount is true).</summary>
    public required string NewUserPassword { get; set; }

    
}

/// <summary>
/// Response returned by the order creation pipeline.
///
/// Contains the persisted order ID, customer reference, initial statuses,
/// payment result, and optional new user ID.
///
/// Rules:
/// - NewUserId is non-zero only when a new account was created.
/// - PaymentTransactionResult is populated only when a payment attempt was made.
/// </summary>
public class SalesOrderCreationResult
{
    /// <summary>Newly created order ID.</summary>
    public long OrderId { get; set; }

    /// <summary>User ID of any newly created account (zero if an existing account was used).</summary>
    public long NewUserId { get; set; }

    /// <summary>Contact ID of the person who submitted the order.</summary>
    public long CustomerContactId { get; set; }

    /// <summary>Customer ID of the account holder at the time of order.</summary>
    public long CustomerId { get; set; }

    /// <summary>Initial status of the newly created order.</summary>
    public OrderStatus OrderStatus { get; set; }

    /// <summary>Status of the payment operation (if any).</summary>
    public PaymentStatus PaymentStatus { get; set; }

    /// <summary>Payment method ID used for the order.</summary>
    public long PaymentMethodId { get; set; }

    /// <summary>Detailed payment transaction result.</summary>
    public required PaymentTransactionResult PaymentTransactionResult { get; set; }

    /// <summary>
    /// Type of the payment solution used for the order, returned alongside PaymentMethodId.
    /// </summary>
    public PaymentSolutionType PaymentSolutionType { get; set; }

    /// <summary>Payment transaction ID.</summary>
    public long PaymentTransactionId { get; set; }

    
}
