/*
 * Plain data for the SagePay form integration: the merchant's settings, the fields of one
 * transaction, and the enum of e-mail codes that one of those fields carries. The classes hold
 * values only, with no checks, so nothing here rejects a blank or missing field.
 */
namespace TorroZo.Common.Payments.SagePay;

/// <summary>
/// Who the gateway emails after a transaction: 0, 1 and 2 are its SendEMail codes.
/// </summary>
public enum SagePayTransactionSendEmailType
{
    /// <summary>
    /// Explicit values tie each member to its gateway code, so reordering the members leaves the
    /// codes unchanged.
    /// </summary>
    DoNotSendEitherEmail = 0,
    SendCustomerAndVendorEmail = 1,
    SendVendorEmailOnly = 2
}

/// <summary>
/// A merchant's form-integration settings; the live or the test password keys the crypt.
/// </summary>
public class SagePayConfigData
{
    public string Vendor { get; set; }
    public bool IsProduction { get; set; }
    /// <summary>
    /// A password that becomes the key through AesEncrypt has its UTF-8 bytes used as both key and
    /// IV, so it must be 16, 24 or 32 bytes long.
    /// </summary>
    public string FormIntegrationPassword { get; set; }
    public string TestingFormIntegrationPassword { get; set; }
}

/// <summary>
/// The fields of one form-integration transaction, as SagePayCryptHelper.Crypt writes them.
/// </summary>
public class SagePayCryptData
{
    public string VendorTxCode { get; set; }
    public decimal Amount { get; set; }
    public string Currency { get; set; }
    public string Description { get; set; }
    public string SuccessUrl { get; set; }
    public string FailureURL { get; set; }
    public string CustomerName { get; set; }
    public string CustomerEmail { get; set; }
    public string VendorEmail { get; set; }
    /// <summary>
    /// An unset SendEmail defaults to 0, which is DoNotSendEitherEmail.
    /// </summary>
    public SagePayTransactionSendEmailType SendEmail { get; set; }
    public string EmailMessage { get; set; }
    public string BillingSurname { get; set; }
    public string BillingFirstnames { get; set; }
    public string BillingAddress1 { get; set; }
    public string BillingAddress2 { get; set; }
    public string BillingCity { get; set; }
    public string BillingPostCode { get; set; }
    public string BillingCountry { get; set; }
    public string BillingState { get; set; }
    public string BillingPhone { get; set; }
    public string DeliverySurname { get; set; }
    public string DeliveryFirstnames { get; set; }
    public string DeliveryAddress1 { get; set; }
    public string DeliveryAddress2 { get; set; }
    public string DeliveryCity { get; set; }
    public string DeliveryPostCode { get; set; }
    public string DeliveryCountry { get; set; }
    public string DeliveryState { get; set; }
    public string DeliveryPhone { get; set; }
    public string Basket { get; set; }
    /// <summary>
    /// These three flags are plain ints, so any that is not set is 0.
    /// </summary>
    public int AllowGiftAid { get; set; }
    public int ApplyAVSCV2 { get; set; }
    public int Apply3DSecure { get; set; }
}
