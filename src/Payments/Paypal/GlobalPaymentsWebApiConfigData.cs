// ReSharper disable InconsistentNaming

namespace TorroZo.Common.Payments.Paypal
{
    /// <summary>
    /// Holds merchant id, account id and secret strings plus a production flag, which defaults to
    /// false.
    /// </summary>
    public class GlobalPaymentsWebApiConfigData
    {
        public required string MerchantId { get; set; }
        public required string AccountId { get; set; }
        public required string Secret { get; set; }
        public bool IsProduction { get; set; } 
    }
}
