using TorroZo.Common.Accounts;
using TorroZo.Common.Addresses;
using TorroZo.Common.Customers;
using TorroZo.Common.Payments;
using TorroZo.Common.Payments.Cash;
using TorroZo.Common.Promotions;
using TorroZo.Common.Shipping;
using TorroZo.Common.Workflows;
using Newtonsoft.Json;

namespace TorroZo.Common.Sales;

/// <summary>
/// Represents a sales order header containing order-level financial, fulfillment, and
/// customer attribution information. The order owns a collection of line items ([[SalesOrderItem]]),
/// references the paying customer, and tracks shipping fulfilment and payment status
/// as independent fields.
///
/// ## Financial model
///
/// Tax and discounts use an "excl-tax + tax" split so that totals can be reconstructed.
/// The exchange rate from the order currency to the platform base currency is stored on the order.
///
/// ## Constraints and responsibilities
///
/// - Identity fields (CustomerVatNumber, PurchaseOrderReference, CustomerNote) are B2B-oriented;
///   personal customers may leave them empty.
/// - DocOrderPdfPath, DocPackingSlipPdfPath, and DocInvoicePdfPath are derived convenience properties;
///   they are not persisted and are built from AccountId and LegacyId.
///
/// ## Rules
///
/// - AppliedCouponCodesInString is read/written via AppliedCouponCodes (parse/serialize helper)
/// - OrderTotal is derived (OrderTotalExclTax + OrderTotalTax) and is not persisted independently
/// </summary>
[RestmeDbCollection("sales_orders")]
[WorkflowEntity("Sales Order")]
public class SalesOrder: BaseEntity
{
    // =========================================================================
    // Section 1 — Environment & Ownership
    // -------------------------------------------------------------------------
    // Identifies which account owns the order, who placed it, and through which
    // sales channel the order originated.
    // =========================================================================

    [DbColumn] public OrderStatus OrderStatus { get; set; }

    /// <summary> The subscription account that owns this order record. </summary>
    [DbColumn] public long AccountId { get; set; }
    /// <summary> The paying customer (B2B or B2C) associated with this order. </summary>
    [DbColumn] public long CustomerId { get; set; }
    /// <summary> The specific contact person placing the order (may differ from Customer primary contact). </summary>
    [DbColumn] public long CustomerContactId { get; set; }
    /// <summary> The channel through which this order was submitted. </summary>
    [DbColumn] public long SalesChannelId { get; set; }
    /// <summary> The shipping address attached to this order. </summary>
    [DbColumn] public long ShippingAddressId { get; set; }
    /// <summary> The billing address attached to this order. </summary>
    [DbColumn] public long BillingAddressId { get; set; }
    /// <summary> The currency this order was placed in. </summary>
    [DbColumn] public long CurrencyId { get; set; }
    /// <summary> The platform base currency at the time of order. </summary>
    [DbColumn] public long BaseCurrencyId { get; set; }


    // =========================================================================
    // Section 2 — Currency & Tax
    // -------------------------------------------------------------------------
    // Tax fields record both the exclusive amount and the tax component for each
    // financial category (items, item-level discount, order-level discount,
    // shipping, shipping discount, payment charges) to support accurate
    // tax reporting without re-deriving from totals.
    // =========================================================================

    /// <summary>
    /// VAT/tax registration number entered by the customer at order time.
    /// </summary>
    [DbColumn] public required string CustomerVatNumber { get; set; }

    /// <summary>
    /// Exchange rate from the order currency to the platform base currency.
    /// </summary>
    [DbColumn] public decimal CurrencyRateToBaseCurrency { get; set; }


    /// <summary> Free-text purchase order number provided by the buyer (B2B). </summary>
    [DbColumn] public required string PurchaseOrderReference { get; set; }

    /// <summary> Sum of line-item amounts before tax. </summary>
    [DbColumn] public decimal ItemsSubtotalExclTax { get; set; }
    /// <summary> Tax portion of the items subtotal. </summary>
    [DbColumn] public decimal ItemsSubtotalTax { get; set; }

    /// <summary> Discount applied at the line-item level, excluding tax. </summary>
    [DbColumn] public decimal ItemLevelDiscountExclTax { get; set; }
    /// <summary> Tax component on the item-level discount. </summary>
    [DbColumn] public decimal ItemLevelDiscountTax { get; set; }

    /// <summary> Discount applied to the whole order (e.g. coupon code), excluding tax. </summary>
    [DbColumn] public decimal OrderLevelDiscountExclTax { get; set; }
    /// <summary> Tax component on the order-level discount. </summary>
    [DbColumn] public decimal OrderLevelDiscountTax { get; set; }

    /// <summary> Shipping cost before tax, excluding any shipping discount. </summary>
    [DbColumn] public decimal ShippingCostExclTax { get; set; }
    /// <summary> Tax component on the shipping cost. </summary>
    [DbColumn] public decimal ShippingCostTax { get; set; }

    /// <summary> Tax component of the shipping discount. </summary>
    [DbColumn] public decimal ShippingCostDiscountTax { get; set; }
    /// <summary> Discount applied to shipping cost, excluding tax. </summary>
    [DbColumn] public decimal ShippingCostDiscountExclTax { get; set; }

    /// <summary> Extra charges levied by the payment provider (e.g. processing fee), excluding tax. </summary>
    [DbColumn] public decimal PaymentAdditionalChargesExclTax { get; set; }
    /// <summary> Tax component on payment additional charges. </summary>
    [DbColumn] public decimal PaymentAdditionalChargesTax { get; set; }

    /// <summary>
    /// Whether the tax liability on this order is reverse charged.
    /// </summary>
    [DbColumn] public bool OrderTaxReverseCharged { get; set; }

    /// <summary>
    /// Derived grand total: OrderTotalExclTax + OrderTotalTax.
    /// Read-only — do not persist separately.
    /// </summary>
    public decimal OrderTotal { get { return OrderTotalExclTax + OrderTotalTax; } }

    /// <summary> Grand total before tax. Persisted computed total. </summary>
    [DbColumn] public decimal OrderTotalExclTax { get; set; }
    /// <summary> Total tax across all lines and fees. </summary>
    [DbColumn] public decimal OrderTotalTax { get; set; }


    // =========================================================================
    // Section 3 — Lifecycle & Status
    // -------------------------------------------------------------------------
    // Tracks timestamps and the fulfilment state of the order.
    // Timestamps use UTC to avoid DST/timezone-ambiguity issues.
    // =========================================================================

    /// <summary>UTC timestamp when the order was created.</summary>
    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    /// <summary>UTC timestamp of the last change on this order.</summary>
    [DbColumn] public DateTime UpdatedOnUtc { get; set; }

    /// <summary>Current fulfillment state of the order.</summary>
    [DbColumn] public Shipping.ShippingFulfillmentStatus FulfillmentStatus { get; set; }

    /// <summary> The payment solution used for this order. </summary>
    [DbColumn] public long PaymentSolutionId { get; set; }
    /// <summary> The payment method used for this order. </summary>
    [DbColumn] public long PaymentMethodId { get; set; }
    /// <summary> The operator user who created this order. </summary>
    [DbColumn] public long CreatedByOperatorUserId { get; set; }


    // =========================================================================
    // Section 4 — Shipping
    // -------------------------------------------------------------------------
    // Carries shipping method identification and stock location assignment.
    // OrderStockLocationId may be zero while no stock location has been attached.
    // Shipping cost discounts are stored separately from the base cost so
    // historical analytics can distinguish the two.
    // =========================================================================

    /// <summary> The shipping method selected at checkout. </summary>
    [DbColumn] public long ShippingMethodId { get; set; }
    /// <summary> Denormalized display name of the shipping method at order time. </summary>
    [DbColumn] public required string ShippingMethodName { get; set; }

    /// <summary> Free-text note the customer attached to the order. </summary>
    [DbColumn] public required string CustomerNote { get; set; }


    /// <summary>
    /// JSON serialisation of the order-level discount record.
    /// Use <see cref="OrderDiscountRecord"/> to read or write the typed object.
    /// </summary>
    [DbColumn] public required string OrderDiscountRecordInJson { get; set; }

    /// <summary>
    /// Optional assignment of the order to a stock location.
    /// Zero means no fulfillment location has been attached yet.
    /// </summary>
    [DbColumn] public long OrderStockLocationId { get; set; }





    /// <summary>
    /// Collection of line items belonging to this order.
    /// </summary>
    public required SalesOrderItemCollection OrderItems { get; set; }

    // =========================================================================
    // Section 5 — Context Snapshots
    // -------------------------------------------------------------------------
    // Display-name fields are denormalized copies of names that exist in other collections.
    // This avoids expensive joins on reporting queries and ensures historical
    // orders reflect the names presented at order time.
    // =========================================================================

    /// <summary> Display name of the sales channel at order time. </summary>
    [DbColumn] public required string SalesChannelName { get; set; }
    /// <summary> Category/type of the sales channel. </summary>
    [DbColumn] public SalesChannelType SalesChannelType { get; set; }
    /// <summary> Whether the channel is a promoter sales channel. </summary>
    [DbColumn] public bool IsPromoterSalesChannel { get; set; }

    /// <summary> The site through which the order was placed. </summary>
    [DbColumn] public long AssociatedSiteId { get; set; }
    /// <summary> Display name of the associated site at order time. </summary>
    [DbColumn] public required string AssociatedSiteName { get; set; }

    /// <summary> Name of the operator user contact who created the order. </summary>
    [DbColumn] public required string OperatorUserContactFirstName { get; set; }
    /// <summary>
    /// Snapshot of the operator's last name, paired with the first name above; it is a copied value
    /// and is not kept in step with the operator record.
    /// </summary>
    [DbColumn] public required string OperatorUserContactLastName { get; set; }

    /// <summary> Display text of the order currency. </summary>
    [DbColumn] public required string CurrencyDisplay { get; set; }
    /// <summary> Display text of the base currency. </summary>
    [DbColumn] public required string BaseCurrencyDisplay { get; set; }
    /// <summary> Three-letter ISO currency code (e.g. "GBP"). </summary>
    [DbColumn] public required string CurrencyThreeLetterCode { get; set; }

    /// <summary> Display name of the customer at order time. </summary>
    [DbColumn] public required string CustomerName { get; set; }
    /// <summary> Creation timestamp of the customer record, kept for historical context. </summary>
    [DbColumn] public DateTime CustomerCreatedOnUtc { get; set; }
    /// <summary>
    /// Customer contact snapshot fields are copied at order time, so a later edit to the customer
    /// or contact record does not change them on this order.
    /// </summary>
    [DbColumn] public required string CustomerContactFirstName { get; set; }
    [DbColumn] public required string CustomerContactLastName { get; set; }
    [DbColumn] public required string CustomerEmail { get; set; }
    [DbColumn] public required string CustomerContactEmail { get; set; }
    [DbColumn] public required string CustomerContactUserEmail { get; set; }
    [DbColumn] public required string CustomerContactUsername { get; set; }
    [DbColumn] public required string CustomerContactMobileNumber { get; set; }
    [DbColumn] public required string CustomerPhoneNumber { get; set; }

    /// <summary> Type of the payment solution used. </summary>
    [DbColumn] public PaymentSolutionType PaymentSolutionType { get; set; }
    /// <summary> Display name of the payment solution at order time. </summary>
    [DbColumn] public required string PaymentSolutionName { get; set; }
    /// <summary> Denormalized payment status of the order. </summary>
    [DbColumn] public PaymentStatus PaymentStatus { get; set; }
    /// <summary> ID of the most recent payment transaction. </summary>
    [DbColumn] public long LatestPaymentTransactionId { get; set; }
    /// <summary> JSON serialisation of the latest payment transaction result. </summary>
    [DbColumn] public required string LatestPaymentTransactionJsonResult { get; set; }

    /// <summary> Display name of the account that owns this order. </summary>
    [DbColumn] public required string AccountName { get; set; }

    /// <summary> Display name of the fulfilment stock location, if assigned. </summary>
    [DbColumn] public required string OrderStockLocationName { get; set; }

    /// <summary> Snapshot of the shipping address line 1 at order time. </summary>
    [DbColumn] public required string ShippingAddressLine1 { get; set; }
    /// <summary>
    /// The address line snapshots are stored in their own columns, next to the unpersisted
    /// ShippingAddress object, so queries can filter on them without loading the full address.
    /// </summary>
    [DbColumn] public required string ShippingAddressLine2 { get; set; }
    [DbColumn] public required string ShippingAddressTownCity { get; set; }
    [DbColumn] public required string ShippingAddressCountry { get; set; }
    [DbColumn] public required string ShippingAddressPostcode { get; set; }

    /// <summary> Complete shipping address. </summary>
    public required Address ShippingAddress { get; set; }

    /// <summary> Complete billing address. </summary>
    public required Address BillingAddress { get; set; }

    /// <summary>Typed view over <see cref="OrderDiscountRecordInJson"/> for reading/writing discount metadata.</summary>
    public OrderDiscountRecord OrderDiscountRecord
    {
        // A null JSON string gives a null record. An empty or malformed string goes straight to
        // the deserializer, so callers should not assume this getter never throws.
        get => OrderDiscountRecordInJson?.JsonDeserialize<OrderDiscountRecord>();
        // Assigning null clears the stored JSON to null rather than to a serialized "null"
        // literal.
        set => OrderDiscountRecordInJson = value is not null ? value.JsonSerialize() : null;
    }



    /// <summary>
    /// Set of coupon codes applied to this order.
    /// In the database it is stored as a comma-delimited string; this property is the
    /// typed view used by application code.
    /// </summary>
    public List<string> AppliedCouponCodes
    {
        // Empty entries are dropped, so "A,,B" reads as [A, B]. Codes are not trimmed, so "A, B"
        // reads as [A, " B"]. A null string gives a null list, not an empty one.
        get => AppliedCouponCodesInString?.Split(',', StringSplitOptions.RemoveEmptyEntries)?.ToList();
        // An empty list is stored as null, the same as a null list. A code that contains a comma
        // would be split into two on the next read.
        set =>
            AppliedCouponCodesInString = value?.Count > 0 ? string.Join(',', value) : null;
    }


    /// <summary>
    /// Comma-delimited coupon codes as stored in the database.
    /// Prefer the typed <see cref="AppliedCouponCodes"/> list in application code.
    /// </summary>
    [Obsolete("This property was never used, use OrderDiscountRecordInJson instead", false)]
    [DbColumn] public required string AppliedCouponCodesInString { get; set; }

    /// <summary>Derived: total item-level discount including tax.</summary>
    public decimal ItemLevelDiscount { get { return ItemLevelDiscountExclTax + ItemLevelDiscountTax; } }
    /// <summary>Derived: total order-level discount including tax.</summary>
    public decimal OrderLevelDiscount { get { return OrderLevelDiscountExclTax + OrderLevelDiscountTax; } }

    /// <summary>Derived: path to the order confirmation PDF in object storage.</summary>
    public string DocOrderPdfPath => OeStoragePaths.BusinessDocs.OrderConfirmationPdfPath(AccountId, LegacyId);
    /// <summary>Derived: path to the packing slip PDF in object storage.</summary>
    public string DocPackingSlipPdfPath => OeStoragePaths.BusinessDocs.PackingSlipPdfPath(AccountId, LegacyId);
    /// <summary>Derived: path to the invoice PDF in object storage.</summary>
    public string DocInvoicePdfPath => OeStoragePaths.BusinessDocs.InvoicePdfPath(AccountId, LegacyId);

    /// <summary>Derived display string: sum of (Quantity × MeasureVolumeInBaseUnit) across all lines.</summary>
    public string TotalUnit
    {
        // The sum is rounded to a whole number for display. For example, 2 × 20 plus 1.5 × 1 gives
        // 41.5, which shows as "42" (decimal ToString uses away-from-zero rounding).
        get
        {
            // With no item collection, the result is "0" instead of an exception.
            if (OrderItems is null)
                return "0";
            // Quantity and MeasureVolumeInBaseUnit are decimals, so the multiplication is exact.
            // Lines in different base units are added together without any conversion.
            return OrderItems.Sum(p => p.Quantity * p.MeasureVolumeInBaseUnit).ToString("0");
        }
    }


}
