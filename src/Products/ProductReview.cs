using System;
using TorroZo.Restme;

namespace TorroZo.Common.Products;

/// <summary>
/// A single review. It may be tied to a variant and is scoped by channel and site.
/// </summary>
[RestmeDbCollection("product_reviews")]
public class ProductReview : BaseEntity
{
    /// <summary>
    /// Decimal, so half stars are allowed. Performance rows store AverageStars as an int.
    /// </summary>
    [DbColumn]
    public decimal Stars { get; set; }

    [DbColumn]
    public string? Review { get; set; }

    [DbColumn]
    public long ReviewedByUserId { get; set; }

    [DbColumn]
    public DateTime ReviewedOnUtc { get; set; }

    [DbColumn]
    public long SalesChannelId { get; set; }

    [DbColumn]
    public long SiteId { get; set; }

    [DbColumn]
    public long ProductId { get; set; }

    [DbColumn]
    public long ProductVariantId { get; set; }

    /// <summary>
    /// Nullable because a review can have no public name.
    /// </summary>
    [DbColumn]
    public string? ReviewerPublicName { get; set; }

    /// <summary>
    /// Pictures of the product that have been submitted with this review 
    /// will be attached to this remarks instead of attaching to the product picture gallery
    /// </summary>
    [DbColumn]
    public int AssociatedFileItemCount { get; set; }
}

public class ProductReviewCollection : BaseEntityCollection<ProductReview>
{
}
