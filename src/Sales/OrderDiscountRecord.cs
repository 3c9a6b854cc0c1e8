/*
 * Groups per-line discount entries into one record. Each entry holds product, variant, promotion,
 * criteria and code ids with a discount type and amount, and no member is marked DbColumn.
 */
using TorroZo.Common.Promotions;

namespace TorroZo.Common.Sales;

public class OrderDiscountRecord
{
    public required OrderDiscountItemCollection Items { get; set; }
    
}

public class OrderDiscountItem : BaseEntity
{
    public long ProductId { get; set; }
    public long ProductVariantId { get; set; }
    public long PromotionId { get; set; }
    public long PromotionCriteriaId { get; set; }
    public long PromotionCodeId { get; set; }
    public DiscountType DiscountType { get; set; }
    public decimal Discount { get; set; }
}

public class OrderDiscountItemCollection : BaseEntityCollection<OrderDiscountItem>
{
    
}
