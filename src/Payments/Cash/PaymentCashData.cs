namespace TorroZo.Common.Payments.Cash;

/// <summary>
/// Cash handed over for an order.
/// </summary>
public class PaymentCashData;
