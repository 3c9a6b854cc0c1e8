/*
 * Checks that the SagePay crypt string is built, trimmed, cut, clamped and encrypted correctly,
 * both from loose field data and from an order with its addresses. Each crypt test goes through
 * the same path: Crypt produces the string, Decrypt reverses the encryption with the password for
 * the chosen mode, and the resulting field map is checked. Further tests check totals and
 * discounts derived from JSON on orders, quotes and shipping, and the strings that index-key
 * helpers build. Card validation, the mapping from payment settings to Stripe account options,
 * promotion criteria round trips and address owners are also covered.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using TorroZo.Common.Addresses;
using TorroZo.Common.Payments;
using TorroZo.Common.Payments.SagePay;
using TorroZo.Common.Promotions;
using TorroZo.Common.Sales;
using TorroZo.Common.Shipping;
using TorroZo.Common.Taxes;

namespace TorroZo.Common.Tests;

public class SalesPaymentTests
{
    private const string LivePassword = "LiveKey456789012";
    private const string TestPassword = "TestKey123456789";

    /// <summary>
    /// Deserialization is asked to throw on bad input, so a malformed fixture fails the test at the
    /// point it is read instead of handing back an empty object.
    /// </summary>
    private static T Read<T>(string json) => json.JsonDeserialize<T>(throwExceptionIfUnableToSerialize: true);

    /// <summary>
    /// Reverses the crypt format: a leading "@", then upper-case hex of AES-CBC ciphertext with
    /// PKCS7 padding. The password's UTF-8 bytes serve as both key and IV. Both passwords are 16
    /// ASCII characters, which gives a 16-byte AES-128 key and a block-sized IV. The plain text is
    /// split on '&amp;' into pairs, and each pair is split only at its first '=', so a value may
    /// itself contain '='. A repeated field name makes ToDictionary throw, which also fails the
    /// test.
    /// </summary>
    private static Dictionary<string, string> Decrypt(string crypt, string password)
    {
        Assert.StartsWith("@", crypt);
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(password);
        var plain = Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromHexString(crypt[1..]), aes.Key, PaddingMode.PKCS7));
        // The upper-case check runs after decryption, so it tests the hex casing separately from
        // whether the bytes decrypt.
        Assert.Equal(crypt[1..].ToUpperInvariant(), crypt[1..]);
        return plain.Split('&').Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
    }

    /// <summary>
    /// Builds a fresh instance on every call so a test can change fields without affecting the
    /// others. The currency and success URL carry surrounding spaces, the billing surname and state
    /// are longer than the crypt allows, and Apply3DSecure is 7, which lies outside the accepted
    /// values.
    /// </summary>
    private static SagePayCryptData Data() => new()
    {
        VendorTxCode = "ORDER_1", Amount = 12.5m, Currency = " gbp ", Description = "Order 1", SuccessUrl = " https://shop.test/ok ",
        FailureURL = "https://shop.test/no", BillingSurname = "Lee-Very-Long-Surname-Here", BillingFirstnames = "Ann",
        BillingAddress1 = "1 High St", BillingCity = "Leeds", BillingPostCode = "LS1 1AA", BillingCountry = "GB",
        BillingState = "Yorkshire", DeliverySurname = "Lee", DeliveryFirstnames = "Ann", DeliveryAddress1 = "1 High St",
        DeliveryCity = "Leeds", DeliveryPostCode = "LS1 1AA", DeliveryCountry = "GB", SendEmail = SagePayTransactionSendEmailType.SendVendorEmailOnly,
        ApplyAVSCV2 = 2, Apply3DSecure = 7, AllowGiftAid = 1
    };

    /// <summary>
    /// Test mode is set, so Crypt must encrypt with the testing password, and Decrypt below is
    /// called with TestPassword.
    /// </summary>
    private static readonly SagePayConfigData Config = new()
    {
        Vendor = "shop", IsProduction = false, FormIntegrationPassword = LivePassword, TestingFormIntegrationPassword = TestPassword
    };

    [Fact]
    public void SagePay_crypt_holds_the_checked_and_cut_fields()
    {
        var fields = Decrypt(SagePayCryptHelper.Crypt(Config, Data()), TestPassword);

        // The keys are compared in sequence, so the field order of the crypt string is checked as
        // well. BillingAddress2 and the delivery state are absent because Data never sets them,
        // which shows that unset optional fields are left out.
        Assert.Equal(["VendorTxCode", "Amount", "Currency", "Description", "SuccessURL", "FailureURL", "SendEMail", "BillingSurname",
                      "BillingFirstnames", "BillingAddress1", "BillingCity", "BillingPostcode", "BillingCountry", "BillingState",
                      "DeliverySurname", "DeliveryFirstnames", "DeliveryAddress1", "DeliveryCity", "DeliveryPostCode", "DeliveryCountry",
                      "AllowGiftAid", "ApplyAVSCV2", "Apply3DSecure"], fields.Keys);
        // Amount 12.5 becomes "12.50" with two decimals, " gbp " is trimmed and upper-cased to
        // "GBP", the URL loses its spaces, and SendVendorEmailOnly is written as "2".
        Assert.Equal(("12.50", "GBP", "https://shop.test/ok", "2"), (fields["Amount"], fields["Currency"], fields["SuccessURL"], fields["SendEMail"]));
        // The surname is cut to its first 20 characters and "Yorkshire" is cut to 2.
        Assert.Equal(("Lee-Very-Long-Surnam", "Yo"), (fields["BillingSurname"], fields["BillingState"]));
        // Apply3DSecure 7 falls back to "0", while the in-range values 1 and 2 pass through
        // unchanged.
        Assert.Equal(("1", "2", "0"), (fields["AllowGiftAid"], fields["ApplyAVSCV2"], fields["Apply3DSecure"]));

        // With IsProduction set, the live password is used, and only it can decrypt the result.
        var live = new SagePayConfigData { Vendor = "shop", IsProduction = true, FormIntegrationPassword = LivePassword };
        Assert.Equal("ORDER_1", Decrypt(SagePayCryptHelper.Crypt(live, Data()), LivePassword)["VendorTxCode"]);

        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // German culture uses a comma as the decimal separator, so this checks that the amount is
        // formatted independently of the current culture.
        System.Globalization.CultureInfo.CurrentCulture = new("de-DE");
        var large = Data();
        (large.Amount, large.BillingAddress1) = (1234.5m, "Unit 4, Lee & Sons=Co");
        var largeFields = Decrypt(SagePayCryptHelper.Crypt(Config, large), TestPassword);
        System.Globalization.CultureInfo.CurrentCulture = culture;
        // The key sets are equal, so the '&' inside the address did not split off an extra field.
        Assert.Equal(fields.Keys, largeFields.Keys);
        // 1234.5 is written as "1234.50", with no thousands separator and no comma. The '&' is
        // removed, which leaves two spaces, and the '=' is kept.
        Assert.Equal(("1234.50", "Unit 4, Lee  Sons=Co"), (largeFields["Amount"], largeFields["BillingAddress1"]));
    }

    [Fact]
    public void SagePay_crypt_refuses_missing_settings_data_and_fields()
    {
        // Null data gives a null result rather than an exception.
        Assert.Null(SagePayCryptHelper.Crypt(Config, null!));
        var noCity = Data();
        noCity.DeliveryCity = "";
        // An empty required field is rejected with a security exception that names the field in
        // brackets.
        Assert.Equal("SagePay: [DeliveryCity] missing",
            Assert.Throws<TorroZoSecurityException>(() => SagePayCryptHelper.Crypt(Config, noCity)).Message);
    }

    [Fact]
    public void SagePay_crypt_from_an_order_and_its_addresses()
    {
        var order = Read<SalesOrder>("""
            {"LegacyId": 5, "LatestPaymentTransactionId": 77, "OrderTotalExclTax": 100, "OrderTotalTax": 20, "CurrencyThreeLetterCode": "EUR",
             "CustomerEmail": "ann@shop.test", "CustomerName": "Ann Lee", "CustomerContactFirstName": "Ann", "CustomerContactLastName": "Lee"}
            """);
        var billing = Read<Address>("""
            {"ContactFullName": "Ann Marie Lee", "AddressLine1": "1 High St", "AddressLine2": "Flat 2", "AddressLine3": "Rear",
             "TownCity": "Leeds", "ZipPostcode": "LS1", "CountryTwoLetterCode": "GB"}
            """);
        var shipping = Read<Address>("""{"ContactFullName": "Bob", "AddressLine1": "2 Low St", "TownCity": "York", "ZipPostcode": "YO1", "CountryTwoLetterCode": "GB"}""");

        // Crypt's overload for orders derives every field from the order, the two addresses and
        // the host name.
        var fields = Decrypt(SagePayCryptHelper.Crypt(Config, order, shipping, billing, "shop.test"), TestPassword);

        // The amount is the order total without tax plus its tax, 100 + 20 = "120.00". This
        // overload writes SendEMail as "1", unlike the "2" in the loose data.
        Assert.Equal(("120.00", "EUR", "1"), (fields["Amount"], fields["Currency"], fields["SendEMail"]));
        Assert.Equal(("Ann Marie", "Lee", "Flat 2, Rear"), (fields["BillingFirstnames"], fields["BillingSurname"], fields["BillingAddress2"]));
        // The delivery first name and surname equal the order's contact first and last name, not
        // the shipping address's one-word contact name. The city, however, comes from the shipping
        // address.
        Assert.Equal(("Ann", "Lee", "York"), (fields["DeliveryFirstnames"], fields["DeliverySurname"], fields["DeliveryCity"]));
        // The success URL is built from the host argument and the order's latest payment
        // transaction id, 77.
        Assert.Equal("https://shop.test/payments/sagepay/77/success", fields["SuccessURL"]);
        // A missing shipping address throws, whereas null loose data returned null.
        Assert.Throws<TorroZoSecurityException>(() => SagePayCryptHelper.Crypt(Config, order, null!, billing, "shop.test"));
    }

    [Fact]
    public void Order_and_quote_figures()
    {
        var order = Read<SalesOrder>("""
            {"OrderTotalExclTax": 100, "OrderTotalTax": 20, "ItemLevelDiscountExclTax": 5, "ItemLevelDiscountTax": 1,
             "OrderLevelDiscountExclTax": 10, "OrderLevelDiscountTax": 2, "AppliedCouponCodesInString": "A,,B",
             "OrderItems": [{"Quantity": 2, "MeasureVolumeInBaseUnit": 20}, {"Quantity": 1.5, "MeasureVolumeInBaseUnit": 1}]}
            """);
        // Each total is its figure without tax plus its tax: 100+20, 5+1 and 10+2. The unit total
        // is 2×20 + 1.5×1 = 41.5, returned as the string "42".
        Assert.Equal((120m, 6m, 12m, "42"), (order.OrderTotal, order.ItemLevelDiscount, order.OrderLevelDiscount, order.TotalUnit));
        // The empty entry between the two commas is dropped.
        Assert.Equal(["A", "B"], order.AppliedCouponCodes);
        order.AppliedCouponCodes = [];
#pragma warning disable CS0618
        Assert.Null(order.AppliedCouponCodesInString);
#pragma warning restore CS0618
        // Assigning an empty list clears both forms to null instead of storing an empty value.
        Assert.Null(order.AppliedCouponCodes);
        // With no items, the unit total is "0".
        Assert.Equal("0", Read<SalesOrder>("{}").TotalUnit);

        order.OrderDiscountRecord = Read<OrderDiscountRecord>("""{"Items": [{"PromotionId": 3, "ProductId": 9}]}""");
        Assert.Equal(3, order.OrderDiscountRecord!.Items[0].PromotionId);
        order.OrderDiscountRecord = null;
        // Setting the record to null also clears its backing JSON.
        Assert.Null(order.OrderDiscountRecordInJson);

        var quote = Read<Quote>("""
            {"QuoteTotalExclTax": 100, "QuoteTotalTax": 20, "QuoteLevelDiscountExclTax": 10, "QuoteLevelDiscountTax": 2,
             "ShippingCostDiscountExclTax": 5, "ShippingCostDiscountTax": 1, "ItemLevelDiscountExclTax": 4}
            """);
        // 102 is 120 minus the quote-level discount of 12 and the shipping discount of 6. The
        // item-level discount of 4, which has no tax, is reported but not taken off.
        Assert.Equal((102m, 4m, 12m), (quote.QuoteTotal, quote.ItemLevelDiscount, quote.QuoteLevelDiscount));
        // 10 + 2.5 gives 12.5.
        Assert.Equal(12.5m, new ShippingCost { TotalExclTax = 10, Tax = 2.5m }.TotalInclTax);
    }

    [Fact]
    public void Channel_shipping_and_index_keys()
    {
        // The commission settings are held as a JSON string inside the JSON and are parsed into a
        // typed object when read.
        var channel = Read<SalesChannel>("""{"CommissionCalculationConfigJson": "{\"CalculationTiers\": [{\"CommissionAmount\": 2.5}]}"}""");
        Assert.Equal(2.5m, channel.CommissionCalculationConfig!.CalculationTiers[0].CommissionAmount);
        Assert.Null(Read<SalesChannel>("{}").CommissionCalculationConfig);
        // A malformed embedded JSON string throws instead of yielding null.
        Assert.ThrowsAny<Exception>(() => Read<SalesChannel>("""{"CommissionCalculationConfigJson": "{oops"}""").CommissionCalculationConfig);

        const string criteria = """{"LimitedToCountryIds": [44], "ExcludeSiteIds": [3]}""";
        // JsonSerialize turns the criteria into a JSON string literal, so the rate stores its
        // criteria as text that must be parsed again.
        var rate = Read<Shipping.ShippingRate>($$"""{"JsonSerializedRateCriteria": {{criteria.JsonSerialize()}}, "TieredShippingRateSettingsInJson": "{\"RateTiers\": [{\"Rate\": 4, \"MinimumQuantity\": 10}]}"}""");
        // A second ShippingRate type, in the Shippings namespace, parses the same criteria text.
        var newRate = Read<Shippings.ShippingRate>($$"""{"JsonSerializedRateCriteria": {{criteria.JsonSerialize()}}}""");
        Assert.Equal([44L], rate.ShippingRateCriteria!.LimitedToCountryIds);
        Assert.Equal((4m, 10m), (rate.ShippingRateTieredPriceSetting!.RateTiers[0].Rate, rate.ShippingRateTieredPriceSetting.RateTiers[0].MinimumQuantity));
        Assert.Equal([3L], newRate.ShippingRateCriteria.ExcludeSiteIds);
        Assert.Null(Read<Shippings.ShippingRate>("{}").ShippingRateCriteria);
        // Table names are read from the RestmeTable attribute through reflection.
        Assert.Equal(("ShippingMethods_Countries", "ShippingMethods_AddressLocations"),
            (typeof(Shippings.ShippingMethodCountryAssociation).GetCustomAttribute<TorroZo.Restme.Attributes.RestmeTableAttribute>()!.TableName,
             typeof(Shippings.ShippingMethodLocationAssociation).GetCustomAttribute<TorroZo.Restme.Attributes.RestmeTableAttribute>()!.TableName));

        // Each helper prefixes its id with a fixed tag, and the country key puts the account id
        // first. The three account-based helpers give the same "acc_1" for account 1.
        Assert.Equal(["oes_4", "1_ct_44", "sc_2", "acc_1", "acc_1", "cus_6", "con_7", "acc_1", "prom_3", "cus_5"],
        [
            ShippingMethodCollection.GetShippingMethodsBySiteIndexId(4), ShippingMethodCollection.GetShippingMethodsByCountryIndexId(1, 44),
            ShippingMethodCollection.GetShippingMethodsBySalesChannelId(2), ShippingRateCollection.GetShippingRateByAccountIndexId(1),
            TaxRateCollection.GetTaxesByAccountIndexId(1), AddressCollection.GetAddressesByCustomerIndexId(6),
            AddressCollection.GetAddressesByContactIndexId(7), PromotionCriterionCollection.GetAllCriteriaByAccountIndexId(1),
            PromotionCriterionCollection.GetAllCriteriaByPromotionIndexId(3), PromotionCriterionCollection.GetAllCriteriaByCustomerGroupIndexId(5)
        ]);
    }

    [Fact]
    public void Cards_payment_setup_promotions_and_address_owners()
    {
        // Cards are built through JSON, as they would arrive from a client.
        PaymentCardData Card(string cvc, string number, int month, int year) => Read<PaymentCardData>(
            $$"""{"Cvc": "{{cvc}}", "CardNumber": "{{number}}", "ExpiryMonth": {{month}}, "ExpiryYear": {{year}}}""");
        // The current year is used, so the passing case is never treated as expired. Only the
        // previous year fails on expiry.
        var year = DateTime.Today.Year;
        Assert.True(Card("123", "4242424242424242", 1, year).IsValid());
        Assert.False(Card("", "4242424242424242", 1, year).IsValid());
        // A 10-digit number is rejected.
        Assert.False(Card("123", "4242424242", 1, year).IsValid());
        Assert.False(Card("123", "4242424242424242", 13, year).IsValid());
        Assert.False(Card("123", "4242424242424242", 1, year - 1).IsValid());

        Assert.Null(new OePayConfigData().ToStripeCreateAccountOptions());
        // An empty owner list gives no options, just as unset owners do.
        Assert.Null(new OePayConfigData { Owners = [] }.ToStripeCreateAccountOptions());
        var company = new OePayConfigData
        {
            BusinessName = "Shop Ltd", BusinessType = BusinessType.Company, BusinessCompanyNumber = "01234567", BusinessVatNumber = "GB123",
            BusinessAddressLine1 = "1 High St", BusinessAddressLine2 = "Unit 2", BusinessAddressPostcode = "LS1 1AA", BusinessAddressCity = "Leeds",
            Country = "GB", DefaultCurrency = "gbp", IsManagedAccount = true, StatementDescriptor = "SHOP", PayoutStatementDescriptor = "SHOP PAYOUT",
            PayoutBankAccount = new() { RoutingNumber = "108800", AccountNumber = "00012345", Country = "GB", Currency = "gbp", AccountHolderType = "company" },
            TosAgreedDateTime = new DateTime(2026, 12, 1), TosAgreedWithIp = "127.0.0.1", TosAgreedWithUserAgent = "tests",
            Owners = [new BusinessOwner { FirstName = "Ann" }]
        };
        var options = company.ToStripeCreateAccountOptions()!;
        // IsManagedAccount leads to the "custom" account type. The currency is passed on in lower
        // case as given.
        Assert.Equal(("custom", "GB", "gbp", "company"), (options.Type, options.Country, options.DefaultCurrency, options.BusinessType));
        var address = options.Company.Address;
        Assert.Equal(("Shop Ltd", "01234567", "GB123", "1 High St", "Unit 2", "LS1 1AA", "Leeds", "GB"),
            (options.Company.Name, options.Company.TaxId, options.Company.VatId, address.Line1, address.Line2, address.PostalCode, address.City, address.Country));
        // A company fills Company, and Individual stays null.
        Assert.Null(options.Individual);
        // ExternalAccount can hold one of several kinds of option, so its Value is cast to bank
        // account options before it is read.
        var bank = (Stripe.AccountBankAccountOptions)options.ExternalAccount.Value;
        Assert.Equal(("108800", "00012345", "GB", "gbp", "company"), (bank.RoutingNumber, bank.AccountNumber, bank.Country, bank.Currency, bank.AccountHolderType));
        Assert.Equal(("SHOP", "SHOP PAYOUT"), (options.Settings.Payments.StatementDescriptor, options.Settings.Payouts.StatementDescriptor));
        Assert.Equal((new DateTime(2026, 12, 1), "127.0.0.1", "tests"), (options.TosAcceptance.Date, options.TosAcceptance.Ip, options.TosAcceptance.UserAgent));

        var individual = new OePayConfigData
        {
            BusinessType = BusinessType.Individual, Country = "GB",
            Owners = [new BusinessOwner { FirstName = "Ann", LastName = "Lee", DobDay = 2, DobMonth = 3, DobYear = 1990, PersonIdentityNumber = "QQ123456C",
                                          OwnerAddressLine1 = "3 Low Rd", OwnerAddressPostcode = "LS2 2BB", OwnerAddressCity = "Leeds" }]
        }.ToStripeCreateAccountOptions()!;
        var person = individual.Individual;
        // Without IsManagedAccount, the type is "standard".
        Assert.Equal(("standard", "individual"), (individual.Type, individual.BusinessType));
        // The first owner becomes the individual, and the date-of-birth parts become longs.
        Assert.Equal(("Ann", "Lee", 2L, 3L, 1990L, "QQ123456C", "3 Low Rd", "LS2 2BB", "Leeds"),
            (person.FirstName, person.LastName, person.Dob.Day, person.Dob.Month, person.Dob.Year, person.IdNumber, person.Address.Line1, person.Address.PostalCode, person.Address.City));
        // Without bank, descriptor or terms data, those option groups remain null.
        Assert.Equal((null, null, null), (individual.ExternalAccount, individual.Settings, individual.TosAcceptance));

        var criterion = Read<PromotionCriterion>("""{"DiscountType": 20}""");
        criterion.AdditionalCriteria = Read<PromotionAdditionalCriteria>("""{"ExcludedCustomerIds": [7], "LimitedToCustomerIds": [], "ExcludedProductIds": [1]}""");
        // Setting AdditionalCriteria writes AdditionalCriteriaInJson, and a new criterion read
        // from that JSON gives back the same ids.
        Assert.Equal([7L], Read<PromotionCriterion>($$"""{"AdditionalCriteriaInJson": {{criterion.AdditionalCriteriaInJson.JsonSerialize()}}}""").AdditionalCriteria!.ExcludedCustomerIds);
        // DiscountTypeTxt gives the name of the enum member for the stored number.
        Assert.Equal("FixedDiscountPercent", criterion.DiscountTypeTxt);
        criterion.AdditionalCriteria = null;
        Assert.Null(criterion.AdditionalCriteriaInJson);

        Assert.True(Read<Address>("""{"OwnerContactId": 3}""").HasAtLeastOneOwner());
        Assert.False(Read<Address>("{}").HasAtLeastOneOwner());
        // HasAtLeastOneOwner is an extension method, so it can be called on a null address, and it
        // returns false.
        Assert.False(((Address)null!).HasAtLeastOneOwner());
    }
}
