/*
 * Bundles site information: the required site record plus optional navigation, settings, sales
 * channel, merchant, enabled countries, languages, currencies, payment and shipping options,
 * theme, and the current language, currency, country, user, contact and customer.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Customers;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Payments;
using TorroZo.Common.Sales;
using TorroZo.Common.Shipping;

namespace TorroZo.Common.Sites
{
    public class SiteData
    {
        public required Site Site { get; set; }
        
        public OSiteNavigationItemCollection? SiteNavigations { get; set; }
        
        /// <summary>
        /// Separate from Site.SiteSettings; nothing here fills one from the other, so they can
        /// differ unless whoever fills this object sets both.
        /// </summary>
        public EntityFieldValueCollection? SiteSettings { get; set; }

        public SalesChannel? SalesChannel { get; set; }

        public MerchantAccount? Merchant { get; set; }
        
        public EntityFieldValueCollection? ThemeSettings { get; set; }

        public CountryCollection? EnabledCountries { get; set; }
        
        public LanguageCollection? EnabledLanguages { get; set; }
        
        public SiteCurrencyCollection? EnabledCurrencies { get; set; }
        
        public PaymentSolutionCollection? EnabledPaymentSolutions { get; set; }
        
        public ShippingMethodCollection? EnabledShippingMethods { get; set; }
        
        public SiteTheme? CurrentTheme { get; set; }
        
        
        /// <summary>
        /// The Current values are all nullable and start unset, so a consumer has to handle null
        /// for each.
        /// </summary>
        public Language? CurrentLanguage { get; set; }
        
        public Currency? CurrentCurrency { get; set; }
        
        public Country? CurrentCountry { get; set; }
        
        public User? CurrentUser { get; set; }
        
        public Contact? CurrentContact { get; set; }
        
        public Customer? CurrentCustomer { get; set; }
    }
}
