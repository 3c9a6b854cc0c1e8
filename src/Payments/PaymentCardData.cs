/*
 * Carries payment card details, a billing address and currency, with IsValid as a basic
 * plausibility check.
 */
using System;

namespace TorroZo.Common.Payments
{
    public class PaymentCardData
    {
        public required string CardId { get; set; }
        public required string Name { get; set; }
        public required string CardNumber { get; set; }
        public required string Cvc { get; set; }
        public required string AddressTownCity { get; set; }
        public required string AddressStateProvince { get; set; }
        public required string AddressZipPostcode { get; set; }
        public required string AddressLine1 { get; set; }
        public required string AddressLine2 { get; set; }
        public required string AddressLine3 { get; set; }
        public required string AddressCountry { get; set; }
        public long CurrencyId { get; set; }
        public required string CurrencyThreeLetterCode { get; set; }
        public PaymentCardFundingType FundingType { get; set; }
        public PaymentCardType CardType { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        /// <summary>
        /// Returns true only when Cvc passes IsNotNullOrEmpty, the card number has more than 10
        /// characters, the month is 1 to 12 and the year is at least the local current year. A null
        /// number fails, because the lifted comparison yields false. Month and year are never
        /// combined, so month 1 of the current year still passes in December.
        /// </summary>
        public bool IsValid()
        {
            return Cvc.IsNotNullOrEmpty()
                   && CardNumber?.Length > 10
                   && ExpiryMonth > 0 && ExpiryMonth <= 12
                   && ExpiryYear >= DateTime.Today.Year
                ;
        }
    }
}
