/*
 * Shared shipping enums whose members carry explicit numbers spaced in tens, so related members
 * share a tens band, as with per-item rates at 10 and 11.
 */
namespace TorroZo.Common.Shippings
{
    public enum ShippingRateCalculationType
    {
        FixedAmountPerOrder = 0,
        PercentagePerOrder = 1,
        FixedAmountPerItem = 10,
        PercentagePerItem = 11,
        FixedAmountPerShippingGroup = 20,
        Custom = 90
    }

    public enum CalculationRounding
    {
        /// <summary>
        /// Ceiling is 0, so an unset CalculationRounding defaults to rounding up.
        /// </summary>
        Ceiling = 00,
        Rounding = 10,
        Flooring = 20
    }

    public enum EstimatedDeliveryType
    {
        NoEstimate = 00,
        ReferenceOnly = 10,
        AccurateToDate = 20,
        AccurateToHour = 21,
        AccurateToMinute = 22,
        AccurateToSecond = 23
    }

    public enum ShipmentDirection
    {
        Out = 10,
        In = 20
    }

    public enum ShippingFulfillmentStatus
    {
        Unknown = 00,
        Undelivered = 10,
        PartiallyDelivered = 11,
        Delivered = 20
    }
}
