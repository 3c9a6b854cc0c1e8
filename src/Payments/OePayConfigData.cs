/*
 * Holds the details needed to open a Stripe connected account and turns them into Stripe
 * AccountCreateOptions. These details cover business identity and address, owners, the payout bank
 * account, statement descriptors and terms-of-service acceptance. ToStripeCreateAccountOptions
 * reads the first owner, the bank account, and the descriptor and terms fields of the same object.
 * PayoutBankAccount, BusinessOwner and AdditionalVerificationDetail are plain data holders it
 * draws on. Id, ChargeEnabled, PayoutEnabled and AdditionalVerifications are not read by the
 * conversion.
 */
using Stripe;

namespace TorroZo.Common.Payments;

public class OePayConfigData
{
    public string? Id { get; set; }
    public PayoutBankAccount? PayoutBankAccount { get; set; }
    public string? BusinessName { get; set; }
    public BusinessType BusinessType { get; set; }
    public string? BusinessCompanyNumber { get; set; }
    public string? BusinessVatNumber { get; set; }
    public string? BusinessAddressLine1 { get; set; }
    public string? BusinessAddressLine2 { get; set; }
    public string? BusinessAddressPostcode { get; set; }
    public string? BusinessAddressCity { get; set; }
    public bool ChargeEnabled { get; set; }
    public bool PayoutEnabled { get; set; }
    public string? Country { get; set; }
    public string? DefaultCurrency { get; set; }
    public BusinessOwner[]? Owners { get; set; }
    public AdditionalVerificationDetail[]? AdditionalVerifications { get; set; }

    public string? PayoutStatementDescriptor { get; set; }
    public string? StatementDescriptor { get; set; }
    public bool IsManagedAccount { get; set; }
    public DateTime? TosAgreedDateTime { get; set; }
    public string? TosAgreedWithIp { get; set; }
    public string? TosAgreedWithUserAgent { get; set; }

    /// <summary>
    /// Builds the options in one object initialiser. IsManagedAccount picks the "custom" account
    /// type, otherwise "standard". A BusinessType other than Individual or Company leaves the
    /// business type null. The Company block is always filled, even for individuals, while
    /// Individual is filled only for BusinessType.Individual. Business and owner addresses both
    /// take Country, not the bank account's own Country.
    /// </summary>
    public AccountCreateOptions? ToStripeCreateAccountOptions()
    {
        // With no owners there is nothing to build from, so the caller gets null rather than
        // options, whatever the business type.
        if (Owners == null || Owners.Length == 0)
            return null;

        // Only the first owner is used; any further owners are ignored.
        var owner = Owners[0];
        // Settings is null only when both descriptors are null; if just one is set, the other goes
        // out as null inside its block. TosAcceptance appears only when a date is set, with Ip and
        // UserAgent passed as they are, possibly null.
        var accountOptions = new AccountCreateOptions
        {
            Type = IsManagedAccount ? "custom" : "standard",
            Country = Country,
            DefaultCurrency = DefaultCurrency,
            BusinessType = BusinessType switch
            {
                BusinessType.Individual => "individual",
                BusinessType.Company => "company",
                _ => null
            },
            Company = new AccountCompanyOptions
            {
                Name = BusinessName,
                TaxId = BusinessCompanyNumber,
                VatId = BusinessVatNumber,
                Address = new AddressOptions
                {
                    Line1 = BusinessAddressLine1, Line2 = BusinessAddressLine2,
                    PostalCode = BusinessAddressPostcode, City = BusinessAddressCity, Country = Country
                }
            },
            Individual = BusinessType != BusinessType.Individual ? null : new AccountIndividualOptions
            {
                FirstName = owner.FirstName,
                LastName = owner.LastName,
                Dob = new DobOptions { Day = owner.DobDay, Month = owner.DobMonth, Year = owner.DobYear },
                IdNumber = owner.PersonIdentityNumber,
                Address = new AddressOptions
                {
                    Line1 = owner.OwnerAddressLine1, Line2 = owner.OwnerAddressLine2,
                    PostalCode = owner.OwnerAddressPostcode, City = owner.OwnerAddressCity, Country = Country
                }
            },
            ExternalAccount = PayoutBankAccount == null ? null : new AccountBankAccountOptions
            {
                RoutingNumber = PayoutBankAccount.RoutingNumber,
                AccountNumber = PayoutBankAccount.AccountNumber,
                Country = PayoutBankAccount.Country,
                Currency = PayoutBankAccount.Currency,
                AccountHolderType = PayoutBankAccount.AccountHolderType
            },
            Settings = StatementDescriptor == null && PayoutStatementDescriptor == null ? null : new AccountSettingsOptions
            {
                Payments = new AccountSettingsPaymentsOptions { StatementDescriptor = StatementDescriptor },
                Payouts = new AccountSettingsPayoutsOptions { StatementDescriptor = PayoutStatementDescriptor }
            },
            TosAcceptance = TosAgreedDateTime == null ? null : new AccountTosAcceptanceOptions
            {
                Date = TosAgreedDateTime, Ip = TosAgreedWithIp, UserAgent = TosAgreedWithUserAgent
            }
        };

        return accountOptions;
    }
}

/// <summary>
/// Copied field by field into the account's ExternalAccount; its Country can differ from the
/// account's Country.
/// </summary>
public class PayoutBankAccount
{
    public string? RoutingNumber { get; set; }
    public string? AccountNumber { get; set; }
    public string? Country { get; set; }
    public string? Currency { get; set; }
    public string? AccountHolderType { get; set; }
}

/// <summary>
/// The date-of-birth parts are plain ints, so an unset date goes out as day, month and year 0.
/// </summary>
public class BusinessOwner
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public int DobDay { get; set; }
    public int DobMonth { get; set; }
    public int DobYear { get; set; }
    public string? PersonIdentityNumber { get; set; }
    
    public string? OwnerAddressLine1 { get; set; }
    public string? OwnerAddressLine2 { get; set; }
    public string? OwnerAddressPostcode { get; set; }
    public string? OwnerAddressCity { get; set; }
}

public class AdditionalVerificationDetail
{
    public string? Message { get; set; }
    public DateTime DueBy { get; set; }
    public string? Status { get; set; }
}
