/*
 * Maps a tenant account to the TorroZoAccounts table through Restme column attributes and
 * registers it as a workflow entity. Properties tagged Normal or ForeignKey, or given only a
 * column name, hold the account's own settings and default ids. Properties tagged Computed carry
 * display values from related records, such as names, currency codes and primary admin details.
 * TorroZoAccountCollection holds lists of these accounts, and TorroZoAccountType classifies each
 * one through its AccountType column.
 */
using System;

namespace TorroZo.Common.Accounts;

/// <summary>
/// One row per tenant account in the TorroZoAccounts table; queries without an explicit order
/// return the newest Id first.
/// </summary>
[RestmeTable("TorroZoAccounts", DefaultOrderByClauseInQuery = "Id desc")]
[WorkflowEntity("TorroZoAccount")]
public class TorroZoAccount : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.Normal, columnName: "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Normal, columnName: "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    /// <summary>
    /// Stored by enum value, so renumbering TorroZoAccountType members would change the meaning of
    /// existing rows.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Normal, columnName: "AccountType")]
    public TorroZoAccountType AccountType { get; set; }

    /// <summary>
    /// These four default ids are non-nullable longs, so an account with no value set holds 0
    /// rather than null.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.ForeignKey, columnName: "DefaultCurrencyId")]
    public long DefaultCurrencyId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.ForeignKey, columnName: "DefaultCountryId")]
    public long DefaultCountryId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.ForeignKey, columnName: "DefaultSalesChannelId")]
    public long DefaultSalesChannelId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.ForeignKey, columnName: "DefaultSiteId")]
    public long DefaultSiteId { get; set; }
    
    // Language
    [RestmeDbColumn(columnName: "DefaultLanguageCode")]
    public string DefaultLanguageCode { get; set; }
    
    /// <summary>
    /// These date, time and name formats are free strings mapped without a type argument, so the
    /// attribute's default column type applies and nothing here checks their content.
    /// </summary>
    [RestmeDbColumn(columnName: "DefaultDateFormat")]
    public string DefaultDateFormat { get; set; }
    [RestmeDbColumn(columnName: "DefaultTimeFormat")]
    public string DefaultTimeFormat { get; set; }
    [RestmeDbColumn(columnName: "DefaultNameFormat")]
    public string DefaultNameFormat { get; set; }
    
    [RestmeDbColumn(columnName: "ProductPriceVatCalculationType")]
    public Products.PriceVatCalculationType ProductPriceVatCalculationType { get; set; }

    [RestmeDbColumn(columnName: "StockControlEnabled")]
    public bool StockControlEnabled { get; set; }
    
    [RestmeDbColumn(columnName: "EuTaxReverseChargeEnabled")]
    public bool EuTaxReverseChargeEnabled { get; set; }

    [RestmeDbColumn(columnName: "UseDefaultCountryTaxRateIfNotSpecified")]
    public bool UseDefaultCountryTaxRateIfNotSpecified { get; set; }

    [RestmeDbColumn(columnName: "MultiLanguageEnabled")]
    public bool MultiLanguageEnabled { get; set; }
    
    /// <summary>
    /// Unlike the Default...Id columns above, this id is not tagged ForeignKey, and it is kept
    /// separately from DefaultLanguageCode, so the two can disagree.
    /// </summary>
    [RestmeDbColumn(columnName: "DefaultLanguageId")]
    public long DefaultLanguageId { get; set; }

    [RestmeDbColumn(columnName: "TaxDependencyType")]
    public Taxes.TaxDependencyType TaxDependencyType { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ForeignKey, columnName: "DefaultPriceGroupId")]
    public long DefaultPriceGroupId { get; set; }


    /// <summary>
    /// Has no column attribute and only a getter, so it is never stored, and every account reports
    /// 2 whatever its DefaultCurrencyId is.
    /// </summary>
    public int CurrencyDecimals => 2; // Default is hard coded as 2, no multi currency decimal places supported for now

    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultPriceGroupName")]
    public string DefaultPriceGroupName { get; set; } // used with join table
    
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultCurrencyDisplay")]
    public string DefaultCurrencyDisplay { get; set; } // used with join table
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultCurrencyThreeLetterCode")]
    public string DefaultCurrencyThreeLetterCode { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultCountryName")]
    public string DefaultCountryName { get; set; } // used with join table
    
    #region Primary Admin
    
    /// <summary>
    /// These primary admin ids are non-nullable longs, so an account loaded without them reads 0 in
    /// both.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "PrimaryAdminUserId")]
    public long PrimaryAdminUserId { get; set; } // used with join table
    
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "PrimaryAdminUserContactId")]
    public long PrimaryAdminUserContactId { get; set; } // used with join table
    
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "PrimaryAdminUserEmail")]
    public string PrimaryAdminUserEmail { get; set; } // used with join table
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "PrimaryAdminUserContactFirstName")]
    public string PrimaryAdminUserContactFirstName { get; set; } // used with join table
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "PrimaryAdminUserContactLastName")]
    public string PrimaryAdminUserContactLastName { get; set; } // used with join table
    
    
    #endregion
    #region Default site sales channel
    // Default site sales channel
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultSalesChannelType")]
    public Sales.SalesChannelType DefaultSalesChannelType { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultSalesChannelName")]
    public string DefaultSalesChannelName { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultSiteName")]
    public string DefaultSiteName { get; set; }
    
    
    /// <summary>
    /// Typed as string, unlike every other id in this class, so comparing it with
    /// DefaultSalesChannelId or DefaultSiteId needs a conversion first.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Computed, columnName: "DefaultSiteSalesChannelId")]
    public string DefaultSiteSalesChannelId { get; set; }
    
    #endregion
    
}

/// <summary>
/// Declares no members of its own, so all of its behavior comes from
/// BaseEntityCollection&lt;TorroZoAccount&gt;.
/// </summary>
public class TorroZoAccountCollection : BaseEntityCollection<TorroZoAccount>
{
    
}

/// <summary>
/// Values are not contiguous, so a stored 2 through 9 still casts to this enum but matches no named
/// member.
/// </summary>
public enum TorroZoAccountType
{
    Unknown = 0,
    EndUser = 1,
    Partner = 10,
    
    /// <summary>
    /// Genesis sits far above the others, so a range check such as AccountType &gt;= Partner also
    /// matches it (9999 &gt;= 10).
    /// </summary>
    Genesis = 9999
}
