/*
 * Describes a theme template in the OSiteThemeTemplates table with its author, price and currency,
 * optional site restriction, timestamps, purchase count and feature scopes; queries default to
 * descending Id order.
 */
using TorroZo;

namespace TorroZo.Common.Sites;

[RestmeTable("OSiteThemeTemplates", DefaultOrderByClauseInQuery = "Id desc")]
public class OSiteThemeTemplate : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long AuthorAccountId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long AuthorContactId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long PurchaseCurrencyId
    {
        get;
        set;
    }

    /// <summary>
    /// The amount has meaning only together with the currency in PurchaseCurrencyId.
    /// </summary>
    [RestmeDbColumn]
    public decimal PurchasePrice
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long SpecificForSiteId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? Name
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? Description
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public DateTime CreatedOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public DateTime UpdatedOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public int PurchaseCount
    {
        get;
        set;
    }

    /// <summary>
    /// Feature scopes are kept as one raw string, and nothing in this class splits or checks it.
    /// </summary>
    [RestmeDbColumn]
    public string? EnabledFeatureScopes
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? ContainerAlias
    {
        get;
        set;
    }

    /// <summary>
    /// These Json-typed text fields sit beside the Int64 id columns AuthorAccountId,
    /// AuthorContactId, PurchaseCurrencyId and SpecificForSiteId, and hold text that goes with
    /// those ids.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? AuthorAccountName
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? AuthorContactFirstName
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? AuthorContactLastName
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? PurchaseCurrencyThreeLetterCode
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? PurchaseCurrencyDisplay
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? SpecificForSiteName
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? SpecificForSiteDefaultDomainName
    {
        get;
        set;
    }
}
