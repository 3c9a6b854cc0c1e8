/*
 * Groups the string keys used to look up site settings, with one nested class per area, so callers
 * use a constant instead of repeating the text. Most keys share a dotted osite.settings prefix
 * that names the area. The Google and Reamaze keys do not use that prefix. The ECommerce sort
 * constants are sort tokens rather than setting keys, and SortDisplays pairs them with labels
 * shown to users.
 */
using System.Collections.Generic;
using TorroZo.Common;

namespace TorroZo;

public class PredefinedSiteSettingAliases
{
    /// <summary>
    /// Search-engine and page-wide script keys; all five share the general.seo prefix.
    /// </summary>
    public class General
    {
        public const string WebsiteTitle        = "osite.settings.general.seo.websitetitle";
        public const string MetaDescription     = "osite.settings.general.seo.metadescription";
        public const string MetaKeywords        = "osite.settings.general.seo.metakeywords";
        public const string WebsiteHeaderScript = "osite.settings.general.seo.siteheaderscript";
        public const string WebsiteFooterScript = "osite.settings.general.seo.sitefooterscript";
    }

    public class Posts
    {
        /// <summary>
        /// Posts has its own DefaultPageSize key, separate from ECommerce.DefaultPageSize, so the
        /// two listings are sized independently.
        /// </summary>
        public const string DefaultPageSize          = "osite.settings.posts.defaultpagesize";
        public const string MaximumPostExcerptLength = "osite.settings.posts.excerptlength";
    }

    public class Social
    {
        public const string ContactEmail = "osite.settings.social.email";
        public const string Twitter      = "osite.settings.social.twitter";
        public const string Facebook     = "osite.settings.social.facebook";
        public const string Instagram    = "osite.settings.social.instagram";
        public const string LinkedIn     = "osite.settings.social.linkedin";
    }

    public class Users
    {
        public const string RegistrationType = "osite.settings.users.registrationtype";
    }

    public class Google
    {
        /// <summary>
        /// Unlike the dotted keys above, the reCAPTCHA names are flat hyphenated strings.
        /// ReCaptchaResponseFieldName matches the form field that the Google reCAPTCHA widget
        /// posts.
        /// </summary>
        public const string ReCaptchaSiteKeySettingName = "g-captcha-site-key";
        public const string ReCaptchaSecretKeyName      = "g-captcha-secret-key";

        /// <summary>
        ///     Invisible recaptcha site key setting name
        /// </summary>
        public const string ReCaptchaInvisibleSiteKeySettingName = "g-captchat-invisible-site-key";

        /// <summary>
        ///     Invisible recaptcha secret key setting name
        /// </summary>
        public const string ReCaptchaInvisibleSecretKeySettingName = "g-captchat-invisible-secret-key";

        /// <summary>
        ///     Captcha response field name
        /// </summary>
        public const string ReCaptchaResponseFieldName = "g-recaptcha-response";
    }

    public class Reamaze
    {
        public const string SecretSSOKey = "reamaze.secret.sso.key";
    }

    public class ECommerce
    {
        public const string PageSizeOptions      = "osite.settings.ecommerce.pagesizeoptions";
        public const string DefaultPageSize      = "osite.settings.ecommerce.defaultpagesize";
        public const string PriceDisplayOptions  = "osite.settings.ecommerce.pricedisplay";
        public const string PriceVAT             = "osite.settings.ecommerce.pricevat";
        /// <summary>
        /// These are property-plus-direction tokens, not setting keys, and they are the values in
        /// SortDisplays. For example, choosing "Price (Low-High)" yields unitprice_ascending.
        /// </summary>
        public const string SortDisplay_CreatedOnUtc_Asc  = "createdonutc_ascending";
        public const string SortDisplay_CreatedOnUtc_Desc = "createdonutc_descending";
        public const string SortDisplay_Name_Asc          = "name_ascending";
        public const string SortDisplay_Name_Desc         = "name_descending";
        public const string SortDisplay_UnitPrice_Asc     = "unitprice_ascending";
        public const string SortDisplay_UnitPrice_Desc    = "unitprice_descending";
        
        
        /// <summary>
        /// The access, stock-display, payment-method and country keys use the same
        /// osite.settings.ecommerce prefix as the page-size keys.
        /// </summary>
        public const string EcommerceAccessControlOptions          = "osite.settings.ecommerce.accesscontrol";
        public const string EcommerceStockDisplayControlOptions    = "osite.settings.ecommerce.stockdisplaycontrol";

        public const string EcommerceEnabledPaymentMethods = "osite.settings.ecommerce.enabledpaymentmethods";
        
        public const string EcoommerceEnabledCountries = "osite.settings.ecommerce.enabledcountries";
        
        /// <summary>
        /// Keyed by display label, so a lookup goes from label to token. The initializer's Add
        /// calls throw on a duplicate label when ECommerce is first used. The field is public
        /// static and not readonly, so any caller can replace or modify the shared instance.
        /// </summary>
        public static Dictionary<string, string> SortDisplays =
            new Dictionary<string, string>()
            {
                { "Most recent", SortDisplay_CreatedOnUtc_Desc },
                { "Oldest", SortDisplay_CreatedOnUtc_Asc },
                { "Name (A-Z)", SortDisplay_Name_Asc },
                { "Name (Z-A)", SortDisplay_Name_Desc },
                { "Price (Low-High)", SortDisplay_UnitPrice_Asc },
                { "Price (High-Low)", SortDisplay_UnitPrice_Desc }
            };
    }
}
