/*
 * Declares which address drives tax calculation, with the billing address as the zero default.
 */
using System;

namespace TorroZo.Common.Taxes;

[Flags]
public enum TaxDependencyType
{
    BillingAddressBasedCalculation,
    ShippingAddressBasedCalculation = 10
}
