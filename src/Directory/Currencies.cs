/*
 * Maps currencies to accounts and sites. CurrencyInAccount and CurrencyInSite are link rows
 * pairing a currency id with an account or site, plus its exchange rate, last update time and
 * base-currency flag. AccountCurrency and SiteCurrency extend Currency, are read from the named
 * views, and add the owning id, the rate and the base currency's id, name, display text and
 * three-letter code. CountryAssociationData bundles countries with account, site, sales channel
 * and shipping method ids and a flag to skip caching.
 */
using TorroZo.Common.Accounts;
using TorroZo.Restme.Attributes;
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Directory;

public class CountryAssociationData
{
    public long AccountId { get; set; }

    public long SiteId { get; set; }

    public long SalesChannelId { get; set; }

    public long ShippingMethodId { get; set; }

    public required Country[] Countries { get; set; }

    public bool SkipCache { get; set; }
}

[RestmeDbCollection("vw_AccountCurrencies_2025")]
public class AccountCurrency : Currency
{
    [DbColumn] public long AccountId { get; set; }
    /// <summary>
    /// Exchange rates use decimal, so base-ten values such as 0.85 are kept exactly instead of
    /// being rounded to binary floating point.
    /// </summary>
    [DbColumn] public decimal ExchangeRateToBaseCurrency { get; set; }
    [DbColumn] public DateTime LastUpdatedByAccountOnUtc { get; set; }
    [DbColumn] public bool IsBaseCurrency { get; set; }

    [DbColumn] public long BaseCurrencyId { get; set; }
    [DbColumn] public required string BaseCurrencyName { get; set; }
    [DbColumn] public required string BaseCurrencyDisplay { get; set; }

    [DbColumn] public required string BaseCurrencyThreeLetterCode { get; set; }
}

[RestmeDbCollection("vw_SiteCurrencies_2025")]
public class SiteCurrency : Currency
{
    [DbColumn] public long SiteId { get; set; }
    [DbColumn] public decimal ExchangeRateToBaseCurrency { get; set; }
    [DbColumn] public DateTime LastUpdatedByAccountOnUtc { get; set; }
    [DbColumn] public bool IsBaseCurrency { get; set; }

    [DbColumn] public long BaseCurrencyId { get; set; }
    [DbColumn] public required string BaseCurrencyName { get; set; }
    [DbColumn] public required string BaseCurrencyDisplay { get; set; }
    [DbColumn] public required string BaseCurrencyThreeLetterCode { get; set; }
}

public class SiteCurrencyCollection : BaseEntityCollection<SiteCurrency>
{
}

public class AccountCurrencyCollection : BaseEntityCollection<AccountCurrency>
{
    /// <summary>
    /// Example: account 7 gives the index key "acc_7".
    /// </summary>
    public static string GetAccountCurrencyIndexId(long accountId) => $"acc_{accountId}";
}

/// <summary>
/// One row per account and currency pairing. The views behind AccountCurrency and SiteCurrency
/// expose the same rate fields.
/// </summary>
[RestmeDbCollection("Currencies_Accounts")]
public class CurrencyInAccount : BaseEntity
{
    [DbColumn] public long AccountId { get; set; }
    [DbColumn] public long CurrencyId { get; set; }
    [DbColumn] public decimal ExchangeRateToBaseCurrency { get; set; }
    [DbColumn] public DateTime LastUpdatedByAccountOnUtc { get; set; }
    [DbColumn] public bool IsBaseCurrency { get; set; }
}

[RestmeDbCollection("Currencies_Sites")]
public class CurrencyInSite : BaseEntity
{
    [DbColumn] public long SiteId { get; set; }
    [DbColumn] public long CurrencyId { get; set; }
    [DbColumn] public decimal ExchangeRateToBaseCurrency { get; set; }
    [DbColumn] public DateTime LastUpdatedByAccountOnUtc { get; set; }
    [DbColumn] public bool IsBaseCurrency { get; set; }
}
