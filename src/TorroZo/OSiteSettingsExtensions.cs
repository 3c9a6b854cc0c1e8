/*
 * Reads e-commerce access rules, the user registration mode, the VAT pricing mode and reCAPTCHA
 * keys from a site's settings collection. Every access-control check reads the same string-array
 * setting, defaulting to an empty array, and tests it for its own code string. A null settings
 * collection makes the ?. chain produce null, which GetBooleanValueFromObject turns into a bool,
 * so no check throws on missing settings.
 */
using System.Linq;
using TorroZo.Common.Entities;
using TorroZo.Common.Products;

namespace TorroZo
{
    public static class OSiteSettingsExtensions
    {
        public static bool CanPurchaseWithoutRegistration(this EntityFieldValueCollection siteSettings)
        {
            // Each access-control method differs only in the code string it looks for, so adding a
            // rule means a new method with its own code.
            return ((siteSettings?.GetValueOrDefaultByAlias<string[]>(PredefinedSiteSettingAliases.ECommerce.EcommerceAccessControlOptions, new string[0])?.Contains("99")).GetBooleanValueFromObject());
        }

        public static bool MustLoginToPurchase(this EntityFieldValueCollection siteSettings)
        {
            // This is the only check that asks GetBooleanValueFromObject for true as its fallback
            // when conversion fails, while the others use that method's default.
            return ((siteSettings?.GetValueOrDefaultByAlias<string[]>(PredefinedSiteSettingAliases.ECommerce.EcommerceAccessControlOptions, new string[0])?.Contains("0")).GetBooleanValueFromObject(defaultValueIfConversionFails: true));
        }

        public static bool MustLoginToViewProductCatalog(this EntityFieldValueCollection siteSettings)
        {
            return ((siteSettings?.GetValueOrDefaultByAlias<string[]>(PredefinedSiteSettingAliases.ECommerce.EcommerceAccessControlOptions, new string[0])?.Contains("10")).GetBooleanValueFromObject());
        }

        public static bool MustLogInToViewProductDetails(this EntityFieldValueCollection siteSettings)
        {
            return ((siteSettings?.GetValueOrDefaultByAlias<string[]>(PredefinedSiteSettingAliases.ECommerce.EcommerceAccessControlOptions, new string[0])
                ?.Contains("20")).GetBooleanValueFromObject());
        }
        
        public static bool MustLoginToViewProductPricingAndStock(this EntityFieldValueCollection siteSettings)
        {
            return ((siteSettings?.GetValueOrDefaultByAlias<string[]>(PredefinedSiteSettingAliases.ECommerce.EcommerceAccessControlOptions, new string[0])
                ?.Contains("30")).GetBooleanValueFromObject());
        }

        public static SiteUserRegistrationType UserRegistrationType(
            this EntityFieldValueCollection siteSettings)
        {
            // With null settings the whole chain, ParseEnum included, yields null, and the method
            // falls back to NoActivationRequired.
            return siteSettings?.GetValueOrDefaultByAlias<int>(PredefinedSiteSettingAliases.Users.RegistrationType)
                .ParseEnum<SiteUserRegistrationType>() ?? SiteUserRegistrationType.NoActivationRequired;
        }

        public static bool ProductPriceVatInclusive(this EntityFieldValueCollection siteSettings)
        {
            // Null settings give null, which never equals VatInclusive, so prices count as
            // VAT-exclusive.
            return siteSettings?.GetValueOrDefaultByAlias<int>(PredefinedSiteSettingAliases.ECommerce.PriceVAT)
                       .ParseEnum<PriceVatCalculationType>() == PriceVatCalculationType.VatInclusive;
        }

        public static bool HasGoogleReCaptchaEnabled(this EntityFieldValueCollection siteSettings)
        {
            // Standard reCAPTCHA counts as enabled only when both the secret key and the site key
            // are non-empty; the secret is checked first and a missing one returns false without
            // reading the site key.
            if ((siteSettings?.GetValueOrDefaultByAlias(PredefinedSiteSettingAliases.Google.ReCaptchaSecretKeyName)?.IsNotNullOrEmpty()).GetBooleanValueFromObject())
            {
                return (siteSettings?.GetValueOrDefaultByAlias(PredefinedSiteSettingAliases.Google.ReCaptchaSiteKeySettingName)?.IsNotNullOrEmpty()).GetBooleanValueFromObject();
            }

            return false;
        }

        public static bool HasGoogleReCaptchaInvisibleEnabled(this EntityFieldValueCollection siteSettings)
        {
            // The invisible variant follows the same two-key rule, but with its own pair of
            // settings.
            if ((siteSettings?.GetValueOrDefaultByAlias(PredefinedSiteSettingAliases.Google.ReCaptchaInvisibleSecretKeySettingName)?.IsNotNullOrEmpty()).GetBooleanValueFromObject())
            {
                return (siteSettings?.GetValueOrDefaultByAlias(PredefinedSiteSettingAliases.Google.ReCaptchaInvisibleSiteKeySettingName)?.IsNotNullOrEmpty()).GetBooleanValueFromObject();
            }

            return false;
        }
    }
}
