using TorroZo.Common.Addresses;

namespace TorroZo.Common.Sales;

/// <summary>
/// Request payload for updating an existing sales order.
///
/// Financial override fields (ShippingDiscountExclTaxOverwrite, OrderLevelDiscountExclTaxOverwrite)
/// replace the calculated values when set.
/// </summary>
public class SalesOrderUpdateRequest
{
    /// <summary>Target order being edited.</summary>
    public required SalesOrder Order { get; set; }

    /// <summary>Updated shipping address.</summary>
    public required Address ShippingAddress { get; set; }

    /// <summary>Updated billing address.</summary>
    public required Address BillingAddress { get; set; }


    /// <summary>Override for shipping discount excl. tax (applied instead of calculated value).</summary>
    public decimal? ShippingDiscountExclTaxOverwrite { get; set; }

    /// <summary>Override for order-level discount excl. tax (applied instead of calculated value).</summary>
    public decimal? OrderLevelDiscountExclTaxOverwrite { get; set; }
}

/// <summary>
/// Response returned after updating an existing sales order.
/// </summary>
public class SalesOrderUpdateResponse
{
    /// <summary>Updated order header with recalculated totals.</summary>
    public required SalesOrder Order { get; set; }

    /// <summary>Shipping address used for the recalculation.</summary>
    public required Address ShippingAddress { get; set; }

    /// <summary>Billing address used for the recalculation.</summary>
    public required Address BillingAddress { get; set; }

    /// <summary>All line items in the updated order.</summary>
    public required SalesOrderItemCollection UpdatedOrderItems { get; set; }

    /// <summary>Items that were removed during the update.</summary>
    public required SalesOrderItemCollection RemovedOrderItems { get; set; }

    /// <summary>Shipping methods eligible at the new delivery address.</summary>
    public required Shipping.ShippingMethodCollection EligibleShippingMethods { get; set; }
}
