/*
 * Maps product and promoter links to product_promoter_associations and registers them as the
 * workflow entity ProductsPromoting. Each row records when it was applied and approved and its
 * approval status, all nullable, so they can stay unset. It also holds the promoting type,
 * promoter category, price group, and sales channel ID and type.
 */
using System;
using TorroZo.Common.Entities;
using TorroZo.Common.Sales;
using TorroZo.Restme;
using TorroZo.Common.Workflows;


namespace TorroZo.Common.Products;

[RestmeDbCollection("product_promoter_associations"), WorkflowEntity("ProductsPromoting")]
public class PromoterProductAssociation : BaseEntity
{
    [DbColumn]
    public long ProductId { get; set; }

    [DbColumn]
    public DateTime? AppliedOnUtc { get; set; }

    [DbColumn]
    public int PromotingType { get; set; }

    [DbColumn]
    public DateTime? ApprovedOnUtc { get; set; }
    
    [DbColumn]
    public PromoterProductApprovalStatus? ApprovalStatus { get; set; }

    [DbColumn]
    public long PromoterProductCategoryId { get; set; }

    [DbColumn]
    public long PriceGroupId { get; set; }

    [DbColumn]
    public long SalesChannelId { get; set; }
    [DbColumn]
    public SalesChannelType SalesChannelType { get; set; }
}

public class PromoterProductAssociationCollection : BaseEntityCollection<PromoterProductAssociation>
{
}
