/*
 * Checks that the cache-key and storage-path builders turn ids, names and options into fixed
 * relative paths. Plain keys are compared whole. Keys that carry a hash are rebuilt in the test
 * from a hand-written input string. Names drawn at random are matched by pattern, and each storage
 * type is run through both TorroZoStoragePaths and OeStoragePaths to show they give the same
 * layout.
 */
using TorroZo.Common.Sales;
using TorroZo.Common.Sites;
using TorroZo.Common.Storage;
using C = TorroZo.TorroZoCachePaths;

namespace TorroZo.Common.Tests;

public class KeysTests
{
    /// <summary>
    /// Expected hashed segments are computed from plain text, so each assertion shows exactly which
    /// string goes into the hash.
    /// </summary>
    private static string Md5(string text) => EncryptHelper.MD5Encrypt(text);

    [Fact]
    public void Cache_keys_of_every_group()
    {
        // The lists are compared position by position, so each expected string must stay in the
        // same slot as its builder call. A new key has to be added to both lists at the same
        // index. For example, CartItems(Wishlist, 5, 9) puts site 5 in the folder and 9 in the
        // file name, with the numeric cart type after a dash. Currency(8, 1) appends -1.
        Assert.Equal(
        [
            "platform/licenses/torrozoSubscriptionDetails/3.json", "customRoles/4.json", "osites/5.json",
            "osites/5-cache.json", "osites/5/carts/9-" + (int)CartType.Wishlist + ".json", "osites/5/siteNavigation.json",
            "osites/5/menu-2.json", "osites/5/fieldSettings.json", "osites/5/valueSettings.json",
            "osites/siteContents/8-valueSettings.json", "osites/siteContents/8.json",
            "osites/themeTemplates/1/fieldSettings.json", "osites/themeTemplates/1/defaultValueSettings.json",
            "osites/themeTemplates/1/2-valueSettings.json", "osites/themeTemplates/1/2-fieldSettings.json",
            "osites/5/homeNavItem.json", "customers/6.json", "customers/groups/7.json", "customers/6-groups.json",
            "leads/8.json", "accounts/1.json", "users/2.json", "contacts/3.json", "users/2/authorizedAccounts.json",
            "accounts/1-tax-categories.json", "accounts/1-tax-rates.json", "templates/entityFields/4.json",
            "subscriptions/5.json", "payments/paymentMethodConfigurations/6.json", "directory/countries/7.json",
            "directory/currencies/8.json", "directory/currencies/8-1.json", "directory/countries/enabled-by-sites/5.json",
            "directory/countries/enabled-by-accounts/1.json", "directory/currencies/torrozo-global-currencies.json",
            "directory/taxes/2.json", "directory/taxCategories/3.json", "shipping/rates/4.json",
            "shipping/methods/5.json", "storage/fileItems/6.json", "entities/categories/7.json",
            "entities/8/fields.json", "products/products/9.json", "products/9/attributes.json",
            "products/pictures/9.json", "inventory/inventoryLocations/1.json", "inventory/measureUnits/2.json",
            "inventory/stockOperationLogs/3.json", "promotions/4-criteria.json", "sales/salesChannelCategories/5.json",
            "sales/paymentRecords/6.json", "support/supportCategories/7.json", "workflows/8.json"
        ],
        [
            C.Platform.TorroZoSubscriptionDetails(3), C.Role.CustomRole(4), C.Site.OSite(5), C.Site.OSiteCache(5),
            C.Site.CartItems(CartType.Wishlist, 5, 9), C.Site.SiteNavigation(5), C.Site.SiteMenu(5, 2),
            C.Site.SiteSettingFieldCollection(5), C.Site.SiteSettingValueCollection(5), C.Site.SiteContentValueCollection(8),
            C.Site.SiteContent(8), C.Site.ThemeSettingFieldCollecitonsss(1), C.Site.ThemeSettingDefaultValueColleciton(1),
            C.Site.ThemeSettingValueColleciton(1, 2), C.Site.ThemeSettingFieldColleciton(1, 2), C.Site.HomePageNavigationItem(5),
            C.Customers.Customer(6), C.Customers.CustomerGroup(7), C.Customers.CustomerGroupsForCustomer(6), C.Leads.Lead(8),
            C.Account.TorroZoAccount(1), C.Account.TorroZoUser(2), C.Account.Contact(3), C.Account.AuthorizedAccountsByUserId(2),
            C.Taxes.TaxCategories(1), C.Taxes.AllTaxRates(1), C.Templates.EntityField(4), C.Subscription.Subscripton(5),
            C.Payment.PaymentMethodConfiguraiton(6), C.Directory.Country(7),
            C.Directory.Currency(8), C.Directory.Currency(8, 1),
            C.Directory.EnabledSiteCountires(5), C.Directory.EnabledAccountCountries(1),
            C.Directory.TorroZoGlobalCurrencies(), C.Directory.Tax(2),
            C.Directory.TaxCategory(3), C.Shipping.Rate(4), C.Shipping.ShippingMethod(5),
            C.Storage.FileItem(6), C.Entities.EntityCategory(7), C.Entities.CustomEntityFieldCollection(8),
            C.Products.Product(9), C.Products.ProductAttributeCollection(9), C.Products.ProductPictures(9),
            C.Inventory.InventoryLocation(1), C.Inventory.MeasureUnit(2), C.Inventory.StockOperationLog(3),
            C.Promotions.PrmotionCriteria(4), C.Sales.SalesChannelCategory(5), C.Sales.PaymentRecord(6),
            C.Support.SupportCategory(7), C.Workflows.Workflow(8)
        ]);
    }

    [Fact]
    public void Cache_keys_normalise_domains_and_hash_their_options()
    {
        Assert.Equal("osites/fqdn/shop_example_org.json", C.Site.OSiteByFqdn(" WWW.Shop.Example.org"));
        // An empty domain yields no key at all, rather than a key with an empty name.
        Assert.Null(C.Site.OSiteByFqdn(""));
        // The hash input joins the site id, an empty domain and the lower-cased path with dashes,
        // so /About hashes as "5--/about".
        Assert.Equal($"osites/5/routes/{Md5("5--/about")}.json", C.Site.Route(5, "/About"));
        Assert.Equal(C.Site.Route(5, "/a", "Shop.example"), C.Site.Route(5, "/A", "shop.example"));
        // The two ids are joined with dashes plus a trailing 0 before hashing, giving "1-23-0".
        Assert.Equal($"templates/entityFields/Values/3-{Md5("1-23-0")}.json", C.Templates.EntityFieldValueCollectionForEntity(3, 1, 23));
        // The dashes keep (1, 23) and (12, 3) apart; without them both would read 123 and share
        // one entry.
        Assert.NotEqual(C.Templates.EntityFieldValueCollectionForEntity(3, 1, 23), C.Templates.EntityFieldValueCollectionForEntity(3, 12, 3));
        // The base name shoe is kept and the requested .webp replaces .png. The hash covers width,
        // height, the word trimmed when trimming is on, and the colour.
        Assert.Equal($"products/images-cache/1/2/shoe-{Md5("200-100-trimmed-fff")}.webp",
            C.Storage.ProductImageDataCache(1, 2, "shoe.png", 200, 100, true, "fff", ".webp"));
        // With no options the sizes default to 0, the trim and colour parts are empty, and the
        // original extension stays.
        Assert.Equal($"products/images-cache/1/2/shoe-{Md5("0-0-")}.png",
            C.Storage.ProductImageDataCache(1, 2, "shoe.png"));
        // Website media images are cached under accounts-cache/site-media and named by the file
        // item id; with no trimming or colour the hash input ends in a bare dash.
        Assert.Equal($"accounts-cache/site-media/6-{Md5("10-20-")}.jpg",
            C.Storage.ImageFileItemDataCache(6, ".jpg", StorageType.WebsiteMedia, 10, 20));
    }

    /// <summary>
    /// In these rows, website backups and media sit under accounts/{account}, and every other type
    /// sits under biz-data/{account}, followed by the subfolder.
    /// </summary>
    [Theory]
    [InlineData(StorageType.BusinessDocuments, "biz-data/1/x/biz-docs/")]
    [InlineData(StorageType.BusinessDocumentImports, "biz-data/1/x/biz-docs/imports/")]
    [InlineData(StorageType.BusinessDocumentExports, "biz-data/1/x/biz-docs/exports/")]
    [InlineData(StorageType.ContactPhotos, "biz-data/1/x/biz-docs/contact-photos/")]
    [InlineData(StorageType.EmailStorage, "biz-data/1/x/email-storage/")]
    [InlineData(StorageType.Other, "biz-data/1/x/other/")]
    [InlineData(StorageType.WebsiteTemplate, "biz-data/1/x/website/templates/")]
    [InlineData(StorageType.WebsiteBackups, "accounts/1/x/site-backups/")]
    [InlineData(StorageType.WebsiteMedia, "accounts/1/x/site-media/")]
    [InlineData(StorageType.General, "biz-data/1/x/unclassified/")]
    public void Storage_paths_put_each_storage_type_in_its_folder(StorageType type, string folder)
    {
        // The subfolder " /x/ " is trimmed of spaces and slashes, so it gives the same folder as
        // plain x. The file name is 36 hex digits and dashes, the hyphenated GUID form.
        var path = TorroZoStoragePaths.FileItems.GenericFilePath(1, type, ".pdf", " /x/ ");
        Assert.Matches($"^{folder}[0-9a-f-]{{36}}\\.pdf$", path);
        Assert.Matches($"^{folder}[0-9a-f-]{{36}}\\.pdf$", OeStoragePaths.FileItems.GenericFilePath(1, type, ".pdf", "x"));
        // Each call draws a new random name, so identical arguments still give two different
        // paths.
        Assert.NotEqual(path, TorroZoStoragePaths.FileItems.GenericFilePath(1, type, ".pdf", "x"));

        // Cache folders drop the account, the subfolder and the imports, exports or contact-photos
        // level. For example, biz-data/1/x/biz-docs/imports/ maps to biz-data-cache/biz-docs/.
        var cacheFolder = folder.Replace("biz-data/1/x", "biz-data-cache").Replace("accounts/1/x", "accounts-cache")
            .Replace("imports/", "").Replace("exports/", "").Replace("contact-photos/", "");
        // The hash covers only the resize options, not the storage type, so every row expects the
        // same value.
        var hash = Md5("1-2-trimmedha-3-fff");
        // The cached name starts with file id 9 and takes the output extension .png instead of the
        // source .jpg.
        Assert.Equal($"{cacheFolder}9-{hash}.png",
            TorroZoStoragePaths.FileItems.GenericFileCachePath(9, ".jpg", type, 1, 2, true, "fff", ".png", 3));
        Assert.Equal($"{cacheFolder}9-{hash}.png",
            OeStoragePaths.FileItems.GenericFileCachePath(9, ".jpg", type, 1, 2, true, "fff", ".png", 3));
    }

    [Fact]
    public void Document_and_file_paths()
    {
        Assert.Equal("products/images/1/2/a.jpg", TorroZoStoragePaths.Products.ProductPicture(1, 2, "a.jpg"));
        Assert.Equal("products/images/1/2/a.jpg", OeStoragePaths.Products.ProductPicture(1, 2, "a.jpg"));
        Assert.Equal("sites/3/logo.png", TorroZoStoragePaths.Websites.SiteLogo(3, "logo.png"));
        Assert.Equal("sites/3/css/a.css", OeStoragePaths.Websites.SiteStorageFile(3, "css/a.css"));
        Assert.Equal("biz-data/1/docs/invoices/5.pdf", TorroZoStoragePaths.BusinessDocs.InvoicePdfPath(1, 5));

        // AccountId and LegacyId are enough for an order's document paths: the account picks the
        // folder and the legacy id the file name.
        var order = """{"AccountId": 4, "LegacyId": 77}""".JsonDeserialize<SalesOrder>();
        Assert.Equal("biz-data/4/docs/orders/77.pdf", order.DocOrderPdfPath);
        Assert.Equal("biz-data/4/docs/orders/77-packing.pdf", order.DocPackingSlipPdfPath);
        Assert.Equal("biz-data/4/docs/invoices/77.pdf", order.DocInvoicePdfPath);

        Assert.Matches("^[0-9a-f-]{36}\\.docx$", new FileItem { FileExtensionName = ".docx" }.GenerateRandomFileName());
    }
}
