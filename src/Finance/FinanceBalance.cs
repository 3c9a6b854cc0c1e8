/*
 * Records a customer or contact balance in one currency, mapped to finance_balances, with an
 * amount, credit limit, credit used and two audit flags.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Finance;

[RestmeDbCollection("finance_balances")]
public class FinanceBalance : BaseEntity
{
    [DbColumn]
    public long CustomerId { get; set; }

    [DbColumn]
    public long ContactId { get; set; }

    [DbColumn]
    public long CurrencyId { get; set; }

    [DbColumn]
    public decimal Amount { get; set; }

    [DbColumn]
    public decimal CreditLimit { get; set; }

    [DbColumn]
    public decimal CreditUsed { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public DateTime LastUpdatedOnUtc { get; set; }

    /// <summary>
    /// The two audit flags are separate columns, and nothing here sets one from the other.
    /// </summary>
    [DbColumn]
    public bool CreditAuditedByAccount { get; set; }

    [DbColumn]
    public bool AmountAuditedByAccount { get; set; }
}
