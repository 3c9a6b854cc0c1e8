/*
 * Holds a net shipping charge and its tax; TotalInclTax adds them on each read.
 */
namespace TorroZo.Common.Shipping;

public class ShippingCost
{
    public decimal TotalExclTax { get; set; }

    public decimal Tax { get; set; }

    public decimal TotalInclTax => TotalExclTax + Tax;
}
