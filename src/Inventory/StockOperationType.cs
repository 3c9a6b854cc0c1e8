/*
 * Declares kinds of stock movement, with Unknown as the zero default.
 */
using System;

namespace TorroZo.Common.Inventory;

[Flags]
public enum StockOperationType
{
    Unknown = 0,
    StockIn = 10,
    StockOut = 20,
    StockReserved = 30,
    StockRequest = 40,
    StockCorrection = 99
}
