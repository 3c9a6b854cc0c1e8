/*
 * Declares enums for fulfilment status, shipment direction, how shipping rates are computed and
 * rounded, and how precise a delivery estimate is.
 */
using System;
using TorroZo;

namespace TorroZo.Common.Shipping;

[Flags]
public enum ShippingFulfillmentStatus
{
    Unknown = 0,
    Undelivered = 10,
    PartiallyDelivered = 11,
    Shipped = 20,
    Delivered = 30
}

[Flags]
public enum ShipmentDirection
{
    /// <summary>
    /// No member is 0, so a default ShipmentDirection matches neither Out nor In.
    /// </summary>
    Out = 10,
    In = 20
}

public enum ShippingRateCalculationType
{
    FixedAmountPerOrder,
    /// <summary>
    /// PercentagePerOrder takes 1 by position, after FixedAmountPerOrder at 0.
    /// </summary>
    PercentagePerOrder,
    
    FixedAmountPerItem = 10,
    PercentagePerItem = 11,
    
    FixedAmountPerShippingGroup = 20,
    
    CalculatedAfterOrderCreation = 30,
    Custom = 90
}

public enum ShippingRateCalculationRounding
{
    Ceiling,
    Rounding = 10,
    Flooring = 20
}

public enum EstimatedDeliveryType
{
    NoEstimate = 0,
    ReferenceOnly = 10,
    AccurateToDate = 20,
    /// <summary>
    /// The AccurateTo values 20 to 23 rise with precision, from date through hour and minute to
    /// second.
    /// </summary>
    AccurateToHour = 21,
    AccurateToMinute = 22,
    AccurateToSecond = 23,
}
