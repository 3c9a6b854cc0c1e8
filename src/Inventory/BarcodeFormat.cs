/*
 * Declares barcode symbologies in bands of ten; variants follow their base by position, so
 * CODE128A is 11 and EAN8 is 21.
 */
using System;

namespace TorroZo.Common.Inventory;

[Flags]
public enum BarcodeFormat
{
    CODE128 = 10,
    CODE128A,
    CODE128B,
    CODE128C,

    UPC = 20,
    EAN8,
    EAN5,
    EAN2,

    CODE39 = 30,

    ITF14 = 40,

    MSI = 50,
    MSI10,
    MSI11,
    MSI1010,
    MSI1110,

    Pharmacode = 60,

    Codabar = 70
}
