/*
 * Builds relative cache file paths, most of them ending in .json, grouped by area into nested
 * static classes. Each method only fills ids or names into a fixed template with FormatWith and
 * returns the string, so nothing is read or stored here. Where input is free-form or has several
 * parts (site routes, entity field values, product image variants), that input goes through
 * MD5Encrypt first. Several keys share one folder, so the templates within a folder must stay
 * distinct.
 */
using System.IO;
using TorroZo.Common.Accounts;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Payments;
using TorroZo.Common.Sales;
using TorroZo.Common.Sites;
using TorroZo.Common.Storage;

namespace TorroZo;

public class TorroZoCachePaths
{
  public static class Platform
  {
    public static string TorroZoSubscriptionDetails(long torrozoAccountId)
    {
      return "platform/licenses/torrozoSubscriptionDetails/{0}.json".FormatWith(torrozoAccountId);
    }
  }

  public static class Role
  {
    public static string CustomRole(long roleId)
    {
      return "customRoles/{0}.json".FormatWith(roleId);
    }
  }

  public static class Site
  {
    public static string OSite(long oSiteId)
    {
      return "osites/{0}.json".FormatWith(oSiteId);
    }

    /// <summary>
    /// Differs from OSite only by the -cache suffix. For example, id 42 gives osites/42-cache.json,
    /// which sits beside osites/42.json.
    /// </summary>
    public static string OSiteCache(long ositeId)
    {
      return "osites/{0}-cache.json".FormatWith(ositeId);
    }

    public static string OSiteByFqdn(string fqdn)
    {
      // Null or empty input returns null instead of a path, so callers must check the result.
      if (fqdn.IsNotNullOrEmpty())
      {
        fqdn = fqdn.ToLower().Trim();
        if (fqdn.StartsWith("www.")) fqdn = fqdn.Substring(4);
        fqdn = fqdn.Replace(".", "_");
        return "osites/fqdn/{0}.json".FormatWith(fqdn);
      }

      return null;
    }

    public static string CartItems(CartType cartType, long siteId, long userId)
    {
      // The arguments are filled in this order: site, then user, then the numeric value of the
      // cart type. For example, site 5, user 9 and a type of value 2 give osites/5/carts/9-2.json.
      return "osites/{0}/carts/{1}-{2}.json".FormatWith(siteId, userId, (int)cartType);
    }

    public static string SiteNavigation(long siteId)
    {
      return "osites/{0}/siteNavigation.json".FormatWith(siteId);
    }

    public static string SiteMenu(long siteId, long menuId)
    {
      return "osites/{0}/menu-{1}.json".FormatWith(siteId, menuId);
    }

    public static string SiteSettingFieldCollection(long siteId)
    {
      return "osites/{0}/fieldSettings.json".FormatWith(siteId);
    }

    public static string SiteSettingValueCollection(long siteId)
    {
      return "osites/{0}/valueSettings.json".FormatWith(siteId);
    }

    public static string SiteContentValueCollection(long siteContentId)
    {
      return "osites/siteContents/{0}-valueSettings.json".FormatWith(siteContentId);
    }

    public static string SiteContent(long contentId)
    {
      return "osites/siteContents/{0}.json".FormatWith(contentId);
    }

    public static string ThemeSettingFieldCollecitonsss(long themeTemplateId)
    {
      return "osites/themeTemplates/{0}/fieldSettings.json".FormatWith(themeTemplateId);
    }

    public static string ThemeSettingDefaultValueColleciton(long themeTemplateId)
    {
      return "osites/themeTemplates/{0}/defaultValueSettings.json".FormatWith(themeTemplateId);
    }

    /// <summary>
    /// The per-theme value and field files share the template folder with fieldSettings.json and
    /// defaultValueSettings.json. The theme id prefix keeps them apart.
    /// </summary>
    public static string ThemeSettingValueColleciton(long themeTemplateId, long themeId)
    {
      return
        "osites/themeTemplates/{0}/{1}-valueSettings.json".FormatWith(themeTemplateId, themeId);
    }

    public static string ThemeSettingFieldColleciton(long themeTemplateId, long themeId)
    {
      return
        "osites/themeTemplates/{0}/{1}-fieldSettings.json".FormatWith(themeTemplateId, themeId);
    }

    public static string HomePageNavigationItem(long siteId)
    {
      return "osites/{0}/homeNavItem.json".FormatWith(siteId);
    }

    public static string Route(long siteId, string permalink, string domain = null)
    {
      // Site id, domain and permalink are joined and lowercased before MD5Encrypt, so permalinks
      // that differ only in letter case share one key. Only the result of MD5Encrypt goes into the
      // file name, not the raw permalink or domain.
      var pathHash = "{0}-{1}-{2}".FormatWith(siteId, domain, permalink).ToLower().MD5Encrypt();
      return "osites/{0}/routes/{1}.json".FormatWith(siteId, pathHash);
    }
  }


  public static class Customers
  {
    public static string Customer(long customerId)
    {
      return "customers/{0}.json".FormatWith(customerId);
    }

    public static string CustomerGroup(long groupId)
    {
      return "customers/groups/{0}.json".FormatWith(groupId);
    }

    /// <summary>
    /// Sits in the same folder as Customer's customers/{id}.json and is told apart by the -groups
    /// suffix.
    /// </summary>
    public static string CustomerGroupsForCustomer(long customerId)
    {
      return "customers/{0}-groups.json".FormatWith(customerId);
    }
  }


  public static class Leads
  {
    public static string Lead(long leadId)
    {
      return "leads/{0}.json".FormatWith(leadId);
    }
  }

  public static class Account
  {
    public static string TorroZoAccount(long torrozoAccountId) => "accounts/{0}.json".FormatWith(torrozoAccountId);
    public static string TorroZoUser(long torrozoUserId) => "users/{0}.json".FormatWith(torrozoUserId);

    public static string Contact(long torrozoContactId) => "contacts/{0}.json".FormatWith(torrozoContactId);

    public static string AuthorizedAccountsByUserId(long userId)
    {
      return "users/{0}/authorizedAccounts.json".FormatWith(userId);
    }
  }

  public static class Taxes
  {
    public static string TaxCategories(long accountId) => "accounts/{0}-tax-categories.json".FormatWith(accountId);
    public static string AllTaxRates(long accountId) => "accounts/{0}-tax-rates.json".FormatWith(accountId);
  }

  public static class Templates
  {
    public static string EntityField(long fieldId) => "templates/entityFields/{0}.json".FormatWith(fieldId);

    public static string EntityFieldValueCollectionForEntity(long ownerId, long referenceId1 = 0, long referenceId2 = 0,
      long referenceId3 = 0)
    {
      // The owner id stays readable, while the three reference ids are joined in order and then
      // hashed. So (1, 2, 0) and (2, 1, 0) give different keys, and with the default values the
      // hashed text is 0-0-0.
      return "templates/entityFields/Values/{0}-{1}.json".FormatWith(ownerId,
        EncryptHelper.MD5Encrypt("{0}-{1}-{2}".FormatWith(referenceId1, referenceId2,referenceId3)));
    }
  }

  public static class Subscription
  {
    public static string Subscripton(long subscriptionId)
    {
      return "subscriptions/{0}.json".FormatWith(subscriptionId);
    }
  }

  public static class Payment
  {
    public static string PaymentMethodConfiguraiton(long configId)
    {
      return "payments/paymentMethodConfigurations/{0}.json".FormatWith(configId);
    }
  }

  public static class Directory
  {
    public static string Country(long countryId) => "directory/countries/{0}.json".FormatWith(countryId);
    public static string Currency(long currencyId) => "directory/currencies/{0}.json".FormatWith(currencyId);

    /// <summary>
    /// Overload that adds an account id. Currency(3) gives directory/currencies/3.json, and
    /// Currency(3, 12) gives directory/currencies/3-12.json in the same folder.
    /// </summary>
    public static string Currency(long currencyId, long torrozoAccountId)
      => "directory/currencies/{0}-{1}.json".FormatWith(currencyId, torrozoAccountId);

    public static string EnabledSiteCountires(long siteId)
      => "directory/countries/enabled-by-sites/{0}.json".FormatWith(siteId);

    public static string EnabledAccountCountries(long accountId) =>
      "directory/countries/enabled-by-accounts/{0}.json".FormatWith(accountId);

    public static string TorroZoGlobalCurrencies() =>
      "directory/currencies/torrozo-global-currencies.json";

    public static string Tax(long taxId) => "directory/taxes/{0}.json".FormatWith(taxId);
    public static string TaxCategory(long catId) => "directory/taxCategories/{0}.json".FormatWith(catId);
  }

  public static class Shipping
  {
    public static string Rate(long shippingRateId) => "shipping/rates/{0}.json".FormatWith(shippingRateId);
    public static string ShippingMethod(long shippingMethodId) => "shipping/methods/{0}.json".FormatWith(shippingMethodId);
  }

  public static class Storage
  {
    public static string FileItem(long fileItemId) => "storage/fileItems/{0}.json".FormatWith(fileItemId);

    public static string ImageFileItemDataCache(long fileItemId, string fileExtension, StorageType storageType, int width = 0,
      int height = 0, bool trim = false, string fillBackgroundHex = null)
    {
      // Hands everything to the storage path builder, passing fileExtension both as the second
      // argument and again as the last one.
      return TorroZoStoragePaths.FileItems.GenericFileCachePath(
        fileItemId, fileExtension, storageType, width, height, trim, fillBackgroundHex, fileExtension);
    }

    public static string ProductImageDataCache(long accountId, long productId, string fileItemName, int width = 0,
      int height = 0, bool trim = false, string fillBackgroundHex = null, string customExtension = null)
    {
      // A non-empty customExtension is used first. Otherwise Path.GetExtension supplies the
      // extension with its leading dot, or an empty string when the name has none. The template
      // adds no dot, so a custom extension must include its own.
      var fileExtension =
        customExtension.IsNotNullOrEmpty() ? customExtension : Path.GetExtension(fileItemName);
      var filename = Path.GetFileNameWithoutExtension(fileItemName);
      // Only width, height, trim and fill colour go into the hash; the extension does not. For
      // example, width 200, height 100, trim on and fill fff hash the text 200-100-trimmed-fff.
      var fileToken = "{0}-{1}{2}-{3}"
        .FormatWith(width, height, trim ? "-trimmed" : "", fillBackgroundHex).MD5Encrypt();
      // Continuing the example with shoe.png, account 1 and product 8, the result is
      // products/images-cache/1/8/shoe-<hash>.png. Unlike most keys here, it keeps the image's own
      // extension instead of .json.
      return
        "products/images-cache/{0}/{1}/{2}-{3}{4}".FormatWith(accountId, productId, filename, fileToken, fileExtension);
    }
  }
  
  
  public static class Entities
  {
    public static string EntityCategory(long catId) => "entities/categories/{0}.json".FormatWith(catId);
    public static string CustomEntityFieldCollection(long customEntityId) => "entities/{0}/fields.json".FormatWith(customEntityId);
  }
  
  
  public static class Products
  {
    /// <summary>
    /// Single products sit under products/products/. Attributes use a per-product folder
    /// products/{id}/, and pictures use a separate products/pictures/ folder.
    /// </summary>
    public static string Product(long productId) => "products/products/{0}.json".FormatWith(productId);
    public static string ProductAttributeCollection(long productId) => "products/{0}/attributes.json".FormatWith(productId);
    public static string ProductPictures(long productId) => "products/pictures/{0}.json".FormatWith(productId);
  }

  public static class Inventory
  {
    public static string InventoryLocation(long locationId) =>   "inventory/inventoryLocations/{0}.json".FormatWith(locationId);
    public static string MeasureUnit(long unitId) =>   "inventory/measureUnits/{0}.json".FormatWith(unitId);
    public static string StockOperationLog(long logId) =>    "inventory/stockOperationLogs/{0}.json".FormatWith(logId);
  }
  
  public static class Promotions
  {
    public static string PrmotionCriteria(long promotionId) =>   "promotions/{0}-criteria.json".FormatWith(promotionId);
  }

  public static class Sales
  {
    public static string SalesChannelCategory(long catId) => "sales/salesChannelCategories/{0}.json".FormatWith(catId);
    public static string PaymentRecord(long recordId) => "sales/paymentRecords/{0}.json".FormatWith(recordId);
  }
  
  public static class Support
  {
    public static string SupportCategory(long catId) => "support/supportCategories/{0}.json".FormatWith(catId);
  }
  
  public static class Workflows
  {
    /// <summary>
    /// Workflows are keyed directly under workflows/ by id, with no site or account folder.
    /// </summary>
    public static string Workflow(long workflowId) => "workflows/{0}.json".FormatWith(workflowId);
  }
}
