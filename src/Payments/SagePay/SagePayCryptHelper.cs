using TorroZo.Common.Addresses;
using TorroZo.Common.Payments;
using TorroZo.Common.Payments.SagePay;
using TorroZo.Restme.Utils.Encryption;

namespace TorroZo.Common.Payments.SagePay
{
	/// <summary>
	/// Builds the encrypted form-integration payload for the card gateway from validated,
	/// length-capped order fields.
	/// </summary>
	public static class SagePayCryptHelper
	{
		/// <summary>
		/// Returns null when settings, vendor or data are missing or the amount is not positive; a
		/// required field that is empty throws instead.
		/// </summary>
		public static string Crypt(SagePayConfigData setting, SagePayCryptData td)
		{

			if (setting != null && setting.Vendor.IsNotNullOrEmpty() && td != null && td.Amount > 0.00m)
			{
				// Entries are emitted in insertion order, so the payload lists fields in the order
				// they are added here.
				var pList = new Dictionary<string, string>();
				if (td.VendorTxCode.IsNotNullOrEmpty())
				    pList.Add("VendorTxCode", td.VendorTxCode.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [VendorTxCode] missing");
				// Already guaranteed by the outer check, so this throw is never reached.
				if (td.Amount > 0.00m)
					pList.Add("Amount", td.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
				else
					throw new TorroZoSecurityException("SagePay: [Amount] missing");
				if (td.Currency.IsNotNullOrEmpty())
					pList.Add("Currency", td.Currency.ToUpper().Trim());
				else
					throw new TorroZoSecurityException("SagePay: [Currency] missing");
				if (td.Description.IsNotNullOrEmpty())
					pList.Add("Description", td.Description.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [Description] missing");
				if (td.SuccessUrl.IsNotNullOrEmpty())
					pList.Add("SuccessURL", td.SuccessUrl.Trim().SubString(2000));
				else
					throw new TorroZoSecurityException("SagePay: [SuccessURL] missing");
				if (td.FailureURL.IsNotNullOrEmpty())
					pList.Add("FailureURL", td.FailureURL.Trim().SubString(2000));
				else
					throw new TorroZoSecurityException("SagePay: [FailureURL] missing");
				if (td.CustomerName.IsNotNullOrEmpty())
					pList.Add("CustomerName", td.CustomerName.SubString(100));
				if (td.CustomerEmail.IsNotNullOrEmpty())
					pList.Add("CustomerEMail", td.CustomerEmail.SubString(255));
				if (td.VendorEmail.IsNotNullOrEmpty())
					pList.Add("VendorEMail", td.VendorEmail.SubString(255));
				// Any value other than the two named cases maps to "1".
				if (td.SendEmail == SagePayTransactionSendEmailType.DoNotSendEitherEmail)
					pList.Add("SendEMail", "0");
				else if (td.SendEmail == SagePayTransactionSendEmailType.SendVendorEmailOnly)
					pList.Add("SendEMail", "2");
				else
					pList.Add("SendEMail", "1");
				if (td.EmailMessage.IsNotNullOrEmpty())
					pList.Add("EmailMessage", td.EmailMessage.SubString(7500));
				if (td.BillingSurname.IsNotNullOrEmpty())
					pList.Add("BillingSurname", td.BillingSurname.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [BillingSurname] missing");
				if (td.BillingFirstnames.IsNotNullOrEmpty())
					pList.Add("BillingFirstnames", td.BillingFirstnames.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [BillingFirstnames] missing");
				if (td.BillingAddress1.IsNotNullOrEmpty())
					pList.Add("BillingAddress1", td.BillingAddress1.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [BillingAddress1] missing");
				if (td.BillingAddress2.IsNotNullOrEmpty())
					pList.Add("BillingAddress2", td.BillingAddress2.SubString(100));
				if (td.BillingCity.IsNotNullOrEmpty())
					pList.Add("BillingCity", td.BillingCity.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [BillingCity] missing");
				if (td.BillingPostCode.IsNotNullOrEmpty())
					pList.Add("BillingPostcode", td.BillingPostCode.SubString(10));
				else
					throw new TorroZoSecurityException("SagePay: [BillingPostCode] missing");
				if (td.BillingCountry.IsNotNullOrEmpty())
					pList.Add("BillingCountry", td.BillingCountry);
				else
					throw new TorroZoSecurityException("SagePay: [BillingCountry] missing");
				if (td.BillingState.IsNotNullOrEmpty())
					pList.Add("BillingState", td.BillingState.SubString(2));
				if (td.BillingPhone.IsNotNullOrEmpty())
					pList.Add("BillingPhone", td.BillingPhone.SubString(20));
				if (td.DeliverySurname.IsNotNullOrEmpty())
					pList.Add("DeliverySurname", td.DeliverySurname.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [DeliverySurname] missing");
				if (td.DeliveryFirstnames.IsNotNullOrEmpty())
					pList.Add("DeliveryFirstnames", td.DeliveryFirstnames.SubString(20));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryFirstnames] missing");
				if (td.DeliveryAddress1.IsNotNullOrEmpty())
					pList.Add("DeliveryAddress1", td.DeliveryAddress1.SubString(100));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryAddress1] missing");
				if (td.DeliveryAddress2.IsNotNullOrEmpty())
					pList.Add("DeliveryAddress2", td.DeliveryAddress2.SubString(100));
				if (td.DeliveryCity.IsNotNullOrEmpty())
					pList.Add("DeliveryCity", td.DeliveryCity.SubString(40));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryCity] missing");
				if (td.DeliveryPostCode.IsNotNullOrEmpty())
					pList.Add("DeliveryPostCode", td.DeliveryPostCode.SubString(10));
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryPostCode] missing");
				if (td.DeliveryCountry.IsNotNullOrEmpty())
					pList.Add("DeliveryCountry", td.DeliveryCountry);
				else
					throw new TorroZoSecurityException("SagePay: [DeliveryCountry] missing");
				if (td.DeliveryState.IsNotNullOrEmpty())
					pList.Add("DeliveryState", td.DeliveryState.SubString(2));
				if (td.DeliveryPhone.IsNotNullOrEmpty())
					pList.Add("DeliveryPhone", td.DeliveryPhone.SubString(20));
				if (td.Basket.IsNotNullOrEmpty())
					pList.Add("Basket", td.Basket.SubString(7500));
				// Only exactly 1 turns the flag on; any other value sends "0".
				if (td.AllowGiftAid == 1)
					pList.Add("AllowGiftAid", "1");
				else
					pList.Add("AllowGiftAid", "0");
				// Values outside 1 to 3 fall back to "0", and the same holds for Apply3DSecure
				// below.
				if (td.ApplyAVSCV2 == 1)
					pList.Add("ApplyAVSCV2", "1");
				else if (td.ApplyAVSCV2 == 2)
					pList.Add("ApplyAVSCV2", "2");
				else if (td.ApplyAVSCV2 == 3)
					pList.Add("ApplyAVSCV2", "3");
				else
					pList.Add("ApplyAVSCV2", "0");
				if (td.Apply3DSecure == 1)
					pList.Add("Apply3DSecure", "1");
				else if (td.Apply3DSecure == 2)
					pList.Add("Apply3DSecure", "2");
				else if (td.Apply3DSecure == 3)
					pList.Add("Apply3DSecure", "3");
				else
					pList.Add("Apply3DSecure", "0");

				// Values go in raw, neither encoded nor decoded; an ampersand inside a value is dropped,
				// as it would start another field.
				var crypt = pList.ToDictionary(p => p.Key, p => p.Value.Replace("&", string.Empty))
					.ParseIntoQueryString(decode: false, encode: false);
				// The key depends on IsProduction, so a test password never encrypts a live
				// request; the leading "@" is prefixed to the encrypted text.
				return $"@{crypt.AesEncrypt(setting.IsProduction ? setting.FormIntegrationPassword : setting.TestingFormIntegrationPassword)}";
			}
			return null;
		}

		/// <summary>
		/// Maps an order and its addresses to crypt data; a null address leaves its fields null, so
		/// the required checks then throw.
		/// </summary>
		public static string Crypt(SagePayConfigData setting, Sales.SalesOrder order, Address shippingAddress,
			Address billingAddress, string redirectSiteDomainName)
		{
			var deliveryFirstName = string.Empty;
			var deliverySurname = string.Empty;
			var billingFirstName = string.Empty;
			var billingSurname = string.Empty;
			if (shippingAddress != null && shippingAddress.ContactFullName.IsNotNullOrEmpty())
			{
				var fullName = shippingAddress?.ContactFullName?
					.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
				if (fullName != null && fullName.Length > 1)
				{
					// The last word is the surname, e.g. "Ann Marie Lee" gives surname "Lee" and
					// first names "Ann Marie".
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

			// A single-word or missing name falls back to the order's contact names for both parts
			// together.
			if (deliverySurname.IsNullOrEmpty() || deliveryFirstName.IsNullOrEmpty())
			{
				deliverySurname = order.CustomerContactLastName;
				deliveryFirstName = order.CustomerContactFirstName;
			}

			if (billingSurname.IsNullOrEmpty() || billingFirstName.IsNullOrEmpty())
			{
				billingSurname = order.CustomerContactLastName;
				billingFirstName = order.CustomerContactFirstName;
			}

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
			return Crypt(setting, cryptData);
		}
	}
}
