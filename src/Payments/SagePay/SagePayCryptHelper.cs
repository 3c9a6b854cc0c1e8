/*
 * Builds the encrypted crypt value for a SagePay form-integration payment. The order overload
 * splits contact names and flattens the shipping address, billing address and order totals into a
 * SagePayCryptData, then passes it to the data overload. That overload checks the required fields
 * and maps each value to its protocol field name. It joins the fields into an unencoded query
 * string and AES-encrypts it with the production or testing password chosen by the configuration.
 */
using TorroZo.Common.Addresses;
using TorroZo.Common.Payments;
using TorroZo.Restme.Utils.Encryption;

namespace TorroZo.Common.Payments.SagePay
{
	public static class SagePayCryptHelper
	{
		/// <summary>
		/// Text values pass through SubString with a per-field length, such as 40 for VendorTxCode
		/// or 2000 for the URLs; the two country codes go in without one.
		/// </summary>
		public static string Crypt(SagePayConfigData setting, SagePayCryptData cryptData)
		{

			// Returns null rather than throwing when the configuration, vendor name or crypt data
			// is missing, or when the amount is not positive. Past this gate, each missing
			// required field throws TorroZoSecurityException naming that field, while empty
			// optional fields are left out.
			if (setting != null && setting.Vendor.IsNotNullOrEmpty() && cryptData != null && cryptData.Amount > 0.00m)
			{
				var fields = new Dictionary<string, string>();
				if (cryptData.VendorTxCode.IsNotNullOrEmpty())
				    fields.Add("VendorTxCode", cryptData.VendorTxCode.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [VendorTxCode] missing");
				// Formatted with two decimals in the invariant culture, so 12.5 becomes "12.50"
				// with a point separator whatever the server locale.
				if (cryptData.Amount > 0.00m)
					fields.Add("Amount", cryptData.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
				else
					throw new TorroZoSecurityException("SagePay: [Amount] missing");
				// Upper-cased, then trimmed, so " gbp " becomes "GBP".
				if (cryptData.Currency.IsNotNullOrEmpty())
					fields.Add("Currency", cryptData.Currency.ToUpper().Trim());
				else
					throw new TorroZoSecurityException("SagePay: [Currency] missing");
				if (cryptData.Description.IsNotNullOrEmpty())
					fields.Add("Description", cryptData.Description.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [Description] missing");
				// URLs are trimmed before SubString is applied, so surrounding spaces do not count
				// toward the length.
				if (cryptData.SuccessUrl.IsNotNullOrEmpty())
					fields.Add("SuccessURL", cryptData.SuccessUrl.Trim().SubString(2000));
				else
					throw new TorroZoSecurityException("SagePay: [SuccessURL] missing");
				if (cryptData.FailureURL.IsNotNullOrEmpty())
					fields.Add("FailureURL", cryptData.FailureURL.Trim().SubString(2000));
				else
					throw new TorroZoSecurityException("SagePay: [FailureURL] missing");
				// Customer name and both e-mail addresses are optional and are omitted when empty.
				if (cryptData.CustomerName.IsNotNullOrEmpty())
					fields.Add("CustomerName", cryptData.CustomerName.SubString(100));
				if (cryptData.CustomerEmail.IsNotNullOrEmpty())
					fields.Add("CustomerEMail", cryptData.CustomerEmail.SubString(255));
				if (cryptData.VendorEmail.IsNotNullOrEmpty())
					fields.Add("VendorEMail", cryptData.VendorEmail.SubString(255));
				// DoNotSendEitherEmail maps to 0 and SendVendorEmailOnly to 2; every other value,
				// including SendCustomerAndVendorEmail, maps to 1.
				if (cryptData.SendEmail == SagePayTransactionSendEmailType.DoNotSendEitherEmail)
					fields.Add("SendEMail", "0");
				else if (cryptData.SendEmail == SagePayTransactionSendEmailType.SendVendorEmailOnly)
					fields.Add("SendEMail", "2");
				else
					fields.Add("SendEMail", "1");
				if (cryptData.EmailMessage.IsNotNullOrEmpty())
					fields.Add("EmailMessage", cryptData.EmailMessage.SubString(7500));
				// Billing surname, first names, first address line, city, postcode and country are
				// required; the second line, state and phone are optional.
				if (cryptData.BillingSurname.IsNotNullOrEmpty())
					fields.Add("BillingSurname", cryptData.BillingSurname.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [BillingSurname] missing");
				if (cryptData.BillingFirstnames.IsNotNullOrEmpty())
					fields.Add("BillingFirstnames", cryptData.BillingFirstnames.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [BillingFirstnames] missing");
				if (cryptData.BillingAddress1.IsNotNullOrEmpty())
					fields.Add("BillingAddress1", cryptData.BillingAddress1.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [BillingAddress1] missing");
				if (cryptData.BillingAddress2.IsNotNullOrEmpty())
					fields.Add("BillingAddress2", cryptData.BillingAddress2.SubString(100));
				if (cryptData.BillingCity.IsNotNullOrEmpty())
					fields.Add("BillingCity", cryptData.BillingCity.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [BillingCity] missing");
				if (cryptData.BillingPostCode.IsNotNullOrEmpty())
					fields.Add("BillingPostcode", cryptData.BillingPostCode.SubString(10));
				else
					throw new TorroZoSecurityException("SagePay: [BillingPostCode] missing");
				if (cryptData.BillingCountry.IsNotNullOrEmpty())
					fields.Add("BillingCountry", cryptData.BillingCountry);
				else
					throw new TorroZoSecurityException("SagePay: [BillingCountry] missing");
				if (cryptData.BillingState.IsNotNullOrEmpty())
					fields.Add("BillingState", cryptData.BillingState.SubString(2));
				if (cryptData.BillingPhone.IsNotNullOrEmpty())
					fields.Add("BillingPhone", cryptData.BillingPhone.SubString(20));
				// Delivery fields follow the same required and optional split as the billing
				// fields.
				if (cryptData.DeliverySurname.IsNotNullOrEmpty())
					fields.Add("DeliverySurname", cryptData.DeliverySurname.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [DeliverySurname] missing");
				if (cryptData.DeliveryFirstnames.IsNotNullOrEmpty())
					fields.Add("DeliveryFirstnames", cryptData.DeliveryFirstnames.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryFirstnames] missing");
				if (cryptData.DeliveryAddress1.IsNotNullOrEmpty())
					fields.Add("DeliveryAddress1", cryptData.DeliveryAddress1.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryAddress1] missing");
				if (cryptData.DeliveryAddress2.IsNotNullOrEmpty())
					fields.Add("DeliveryAddress2", cryptData.DeliveryAddress2.SubString(100));
				if (cryptData.DeliveryCity.IsNotNullOrEmpty())
					fields.Add("DeliveryCity", cryptData.DeliveryCity.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryCity] missing");
				if (cryptData.DeliveryPostCode.IsNotNullOrEmpty())
					fields.Add("DeliveryPostCode", cryptData.DeliveryPostCode.SubString(10));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryPostCode] missing");
				if (cryptData.DeliveryCountry.IsNotNullOrEmpty())
					fields.Add("DeliveryCountry", cryptData.DeliveryCountry);
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryCountry] missing");
				if (cryptData.DeliveryState.IsNotNullOrEmpty())
					fields.Add("DeliveryState", cryptData.DeliveryState.SubString(2));
				if (cryptData.DeliveryPhone.IsNotNullOrEmpty())
					fields.Add("DeliveryPhone", cryptData.DeliveryPhone.SubString(20));
				if (cryptData.Basket.IsNotNullOrEmpty())
					fields.Add("Basket", cryptData.Basket.SubString(7500));
				// Only 1 enables gift aid; any other value sends 0.
				if (cryptData.AllowGiftAid == 1)
					fields.Add("AllowGiftAid", "1");
				else
					fields.Add("AllowGiftAid", "0");
				// Only 1, 2 and 3 pass through; 0, negative values and anything above 3 all become
				// 0. Apply3DSecure below follows the same rule.
				if (cryptData.ApplyAVSCV2 == 1)
					fields.Add("ApplyAVSCV2", "1");
				else if (cryptData.ApplyAVSCV2 == 2)
					fields.Add("ApplyAVSCV2", "2");
				else if (cryptData.ApplyAVSCV2 == 3)
					fields.Add("ApplyAVSCV2", "3");
				else
					fields.Add("ApplyAVSCV2", "0");
				if (cryptData.Apply3DSecure == 1)
					fields.Add("Apply3DSecure", "1");
				else if (cryptData.Apply3DSecure == 2)
					fields.Add("Apply3DSecure", "2");
				else if (cryptData.Apply3DSecure == 3)
					fields.Add("Apply3DSecure", "3");
				else
					fields.Add("Apply3DSecure", "0");

				// Values go in raw, neither encoded nor decoded; an ampersand inside a value is dropped,
				// as it would start another field.
				var crypt = fields.ToDictionary(p => p.Key, p => p.Value.Replace("&", string.Empty))
					.ParseIntoQueryString(decode: false, encode: false);
				// The encrypted query string is prefixed with "@". IsProduction picks
				// FormIntegrationPassword; otherwise TestingFormIntegrationPassword is used.
				return $"@{crypt.AesEncrypt(setting.IsProduction ? setting.FormIntegrationPassword : setting.TestingFormIntegrationPassword)}";
			}
			return null;
		}

		/// <summary>
		/// Assembles crypt data from an order and its two addresses, then leaves all checking and
		/// encryption to the other overload. Missing required values therefore come back as its
		/// exceptions or its null result.
		/// </summary>
		public static string Crypt(SagePayConfigData setting, Sales.SalesOrder order, Address shippingAddress,
			Address billingAddress, string redirectSiteDomainName)
		{
			var deliveryFirstName = string.Empty;
			var deliverySurname = string.Empty;
			var billingFirstName = string.Empty;
			var billingSurname = string.Empty;
			// A full name is split on spaces: the last word is the surname and the rest are first
			// names, so "A B C" gives first names "A B" and surname "C". A single word leaves both
			// parts empty.
			if (shippingAddress != null && shippingAddress.ContactFullName.IsNotNullOrEmpty())
			{
				var fullName = shippingAddress?.ContactFullName?
					.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
				if (fullName != null && fullName.Length > 1)
				{
					deliverySurname = fullName[^1];
					deliveryFirstName = string.Join(" ", fullName[..^1]);
				}
			}

			if (billingAddress != null && billingAddress.ContactFullName.IsNotNullOrEmpty())
			{
				var fullName = billingAddress?.ContactFullName?
					.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
				if (fullName != null && fullName.Length > 1)
				{
					billingSurname = fullName[^1];
					billingFirstName = string.Join(" ", fullName[..^1]);
				}
			}

			// If either part is empty, both are replaced by the order's customer contact names, so
			// the pair never mixes sources.
			if (deliverySurname.IsNullOrEmpty() || deliveryFirstName.IsNullOrEmpty())
			{
				deliverySurname = order.CustomerContactLastName;
				deliveryFirstName = order.CustomerContactFirstName;
			}

			// Billing names use the same all-or-nothing fallback.
			if (billingSurname.IsNullOrEmpty() || billingFirstName.IsNullOrEmpty())
			{
				billingSurname = order.CustomerContactLastName;
				billingFirstName = order.CustomerContactFirstName;
			}

			// Address lines two and three are joined with ", " after empty ones are dropped. So
			// "Flat 2" with null gives "Flat 2", and two empty lines give "", which the other
			// overload then omits. VendorTxCode for order 42 and transaction 7 is "ORDER_42_7",
			// and that transaction id also places the success and failure URLs under the redirect
			// domain. A production configuration sends neither e-mail; any other asks for both.
			var cryptData = new SagePayCryptData
			{
				BillingState = billingAddress?.StateProvince,
				BillingAddress1 = billingAddress?.AddressLine1,
				BillingAddress2 = string.Join(", ", new[] { billingAddress?.AddressLine2, billingAddress?.AddressLine3 }.Where(line => line.IsNotNullOrEmpty())),
				BillingCity = billingAddress?.TownCity,
				BillingCountry = billingAddress?.CountryTwoLetterCode,
				BillingFirstnames = billingFirstName,
				BillingPhone = billingAddress?.ContactPhoneNumber,
				BillingSurname = billingSurname,
				BillingPostCode = billingAddress?.ZipPostcode,
				DeliveryAddress1 = shippingAddress?.AddressLine1,
				DeliveryAddress2 = string.Join(", ", new[] { shippingAddress?.AddressLine2, shippingAddress?.AddressLine3 }.Where(line => line.IsNotNullOrEmpty())),
				DeliveryCity = shippingAddress?.TownCity,
				DeliveryCountry = shippingAddress?.CountryTwoLetterCode,
				DeliveryFirstnames = deliveryFirstName,
				DeliveryPhone = shippingAddress?.ContactPhoneNumber,
				DeliveryState = shippingAddress?.StateProvince,
				DeliverySurname = deliverySurname,
				DeliveryPostCode = shippingAddress?.ZipPostcode,
				Description = $"Order #{order.Id} ({redirectSiteDomainName})",
				Amount = order.OrderTotal,
				CustomerEmail = order.CustomerEmail,
				Currency = order.CurrencyThreeLetterCode,
				CustomerName = order.CustomerName,
				SendEmail = setting.IsProduction
					? SagePayTransactionSendEmailType.DoNotSendEitherEmail
					: SagePayTransactionSendEmailType.SendCustomerAndVendorEmail,
				SuccessUrl = $"https://{redirectSiteDomainName}/payments/sagepay/{order.LatestPaymentTransactionId}/success",
				FailureURL =
					$"https://{redirectSiteDomainName}/payments/sagepay/{order.LatestPaymentTransactionId}/failure",
				VendorTxCode = $"ORDER_{order.Id}_{order.LatestPaymentTransactionId}"
			};
			// AllowGiftAid, ApplyAVSCV2 and Apply3DSecure are not set here, so they keep whatever
			// values SagePayCryptData starts with.
			return Crypt(setting, cryptData);
		}
	}
}
