/*
 * Checks custom field values: filling in missing values from field definitions, reading a value as
 * the type its field type implies, and the site-setting helpers that look up known aliases. The
 * Value helper builds one value with an alias, a type and either text slot. The last fact reaches
 * site settings through an OSiteCache holding a Site, so it also covers how the cache hands those
 * settings back.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Entities;
using TorroZo.Common.Sites;

namespace TorroZo.Common.Tests;

public class CustomFieldTests
{
    /// <summary>
    /// Short text and long text are separate slots, and the field type decides which one a value is
    /// read from.
    /// </summary>
    private static EntityFieldValue Value(string alias, EntityFieldType type, string? shortText = null, string? longText = null) =>
        new() { EntityFieldAlias = alias, EntityFieldType = type, ShortStringValue = shortText, LongStringValue = longText };

    [Fact]
    public void Missing_values_are_generated_from_the_field_defaults_and_read_back()
    {
        var fields = new EntityFieldCollection
        {
            new() { LegacyId = 1, Name = "Colour", Alias = "colour", FieldType = EntityFieldType.DropdownList, FieldDefaultValue = "red" },
            new() { LegacyId = 2, Name = "Notes", Alias = "notes", FieldType = EntityFieldType.MultilineTextbox, FieldDefaultValue = "none" },
            new() { LegacyId = 3, Name = "Due", Alias = "due", FieldType = EntityFieldType.Datepicker, FieldDefaultValue = "2026-03-01" },
            new() { LegacyId = 4, Name = "Sizes", Alias = "sizes", FieldType = EntityFieldType.Checkboxes, FieldDefaultValue = "S,M" }
        };
        var values = new EntityFieldValueCollection
        {
            new() { EntityFieldId = 1, EntityFieldAlias = "colour", EntityFieldType = EntityFieldType.DropdownList, ShortStringValue = "blue" }
        };

        // Only fields that have no value get one. Colour keeps "blue", and the other three fields
        // are added from their defaults, giving four values.
        values.GenerateMissingEntityFieldValues(fields);

        Assert.Equal(4, values.Count);
        // Alias lookup ignores case, and the date default is parsed into a DateTime. The checkbox
        // default "S,M" becomes an array whose second item is "M", and the generated value also
        // takes the field's name.
        Assert.Equal("blue", values.GetValueOrDefaultByAlias("COLOUR"));
        Assert.Equal("none", values.GetValueOrDefaultByAlias("notes"));
        Assert.Equal(new DateTime(2026, 3, 1), values.GetValueOrDefaultByAlias<DateTime>("due"));
        Assert.Equal("M", values.Single(v => v.EntityFieldId == 4).GetValue<string[]>()![1]);
        Assert.Equal("Sizes", values.Single(v => v.EntityFieldId == 4).EntityFieldName);
        Assert.Null(values.GetValueOrDefaultByAlias("missing"));
        // A field can be read for its default value without any value object.
        Assert.Equal("red", EntityFieldValueExtensions.GetValueOrDefault<string>(fields[0]));
    }

    [Fact]
    public void Values_are_read_by_their_field_type()
    {
        // A single checkbox holding "1" reads as true, and a text box holding "12" reads as an
        // int. File uploads read the long text and drop the empty entry between the two commas.
        Assert.True(Value("a", EntityFieldType.SingleCheckbox, "1").GetValue<bool>());
        Assert.Equal(12, Value("a", EntityFieldType.TextBox, "12").GetValue<int>());
        Assert.Equal(["a.png", "b.png"], Value("a", EntityFieldType.FileUpload, longText: "a.png,,b.png").GetValue<string[]>()!);
        // A text box reads its short text, so with only long text set the fallback is returned. An
        // Unspecified type returns the fallback even when short text is set.
        Assert.Equal("x", Value("a", EntityFieldType.TextBox, longText: "ignored").GetValue("x"));
        Assert.Equal("fallback", Value("a", EntityFieldType.Unspecified, "set").GetValue("fallback"));
        // The display name uses the value's Name first, then the short text, then an empty string.
        Assert.Equal("Shown", new EntityFieldValue { Name = "Shown", ShortStringValue = "v", EntityFieldType = EntityFieldType.TextBox }.GetDisplayName());
        Assert.Equal("v", Value("a", EntityFieldType.TextBox, "v").GetDisplayName());
        Assert.Equal("", Value("a", EntityFieldType.Datepicker).GetDisplayName());

        // The upload field's value reads as an array or as the raw comma text, depending on the
        // type requested.
        var upload = new EntityField { FieldType = EntityFieldType.FileUpload, ValueSettings = """{"MaxUploadFiles": 3}""" };
        Assert.Equal(["a", "b"], EntityFieldValueExtensions.GetValueOrDefault<string[]>(upload, new EntityFieldValue { LongStringValue = "a,b" })!);
        Assert.Equal("a,b", EntityFieldValueExtensions.GetValueOrDefault<string>(upload, new EntityFieldValue { LongStringValue = "a,b" }));
        var defaulted = new EntityFieldValue();
        // A rich HTML default goes into the long text slot.
        defaulted.AssignDefaultValue(new EntityField { FieldType = EntityFieldType.RichHTMLContent, FieldDefaultValue = "<p/>" });
        Assert.Equal("<p/>", defaulted.LongStringValue);

        // Setting index names are a fixed prefix followed by the IDs joined by underscores.
        Assert.Equal("ev_site_4", EntityFieldValueCollection.GetSiteSettingValuesIndex(4));
        Assert.Equal("ev_theme_3_7", EntityFieldValueCollection.GetThemeSettingValuesIndex(3, 7));
        Assert.Equal("ev_site_content_9", EntityFieldValueCollection.GetSiteContentSettingValuesIndex(9));
    }

    [Fact]
    public void Site_settings_answer_the_purchase_login_and_captcha_rules()
    {
        // The first entry has no alias, so alias lookups must cope with it. The invisible
        // reCAPTCHA secret is set, but it has no matching invisible site key.
        var settings = new EntityFieldValueCollection
        {
            new() { EntityFieldType = EntityFieldType.TextBox, ShortStringValue = "no alias" },
            Value("osite.settings.ecommerce.accesscontrol", EntityFieldType.Checkboxes, "10,30,99"),
            Value(PredefinedSiteSettingAliases.Users.RegistrationType, EntityFieldType.DropdownList, "2"),
            Value("osite.settings.ecommerce.pricevat", EntityFieldType.RadioList, "10"),
            Value(PredefinedSiteSettingAliases.Google.ReCaptchaSiteKeySettingName, EntityFieldType.TextBox, "site"),
            Value(PredefinedSiteSettingAliases.Google.ReCaptchaSecretKeyName, EntityFieldType.TextBox, "secret"),
            Value(PredefinedSiteSettingAliases.Google.ReCaptchaInvisibleSecretKeySettingName, EntityFieldType.TextBox, "secret")
        };
        var site = """{"Name": "Shop"}""".JsonDeserialize<Site>();
        site.SiteSettings = settings;
        var cache = """{"EnabledRootDomains": []}""".JsonDeserialize<OSiteCache>();
        cache.Site = site;

        // The cache returns a collection object other than the one assigned to the site.
        var read = cache.SiteSettings!;
        Assert.NotSame(settings, read);
        // These answers all come from the values above. The registration type "2" reads as
        // ManualActivation, and the VAT setting "10" reads as VAT-inclusive.
        Assert.True(read.CanPurchaseWithoutRegistration());
        Assert.False(read.MustLoginToPurchase());
        Assert.True(read.MustLoginToViewProductCatalog());
        Assert.False(read.MustLogInToViewProductDetails());
        Assert.True(read.MustLoginToViewProductPricingAndStock());
        Assert.Equal(SiteUserRegistrationType.ManualActivation, read.UserRegistrationType());
        Assert.True(read.ProductPriceVatInclusive());
        // reCAPTCHA counts as enabled with a site key and a secret. The invisible variant stays
        // off even though its secret is set.
        Assert.True(read.HasGoogleReCaptchaEnabled());
        Assert.False(read.HasGoogleReCaptchaInvisibleEnabled());
        Assert.Equal(PredefinedSiteSettingAliases.ECommerce.SortDisplay_CreatedOnUtc_Desc,
            PredefinedSiteSettingAliases.ECommerce.SortDisplays["Most recent"]);

        // The helpers accept a null collection and return their defaults: login is required to
        // purchase, guest purchase is not allowed, no activation is required, and prices are not
        // VAT-inclusive.
        EntityFieldValueCollection? none = null;
        Assert.True(none.MustLoginToPurchase());
        Assert.False(none.CanPurchaseWithoutRegistration());
        Assert.Equal(SiteUserRegistrationType.NoActivationRequired, none.UserRegistrationType());
        Assert.False(none.ProductPriceVatInclusive());

        // The cache reads theme settings from the site it holds, so a change made on the site
        // after assignment shows through the cache.
        site.ActiveThemeSettings = [Value("theme.colour", EntityFieldType.TextBox, "navy")];
        Assert.Equal("navy", cache.ThemeSettings.GetValueOrDefaultByAlias("theme.colour"));
    }
}
