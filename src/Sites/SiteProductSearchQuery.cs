/*
 * Extends ProductQuery with site category, layered-navigation filter, promotion and product or
 * variant recommendation criteria. Each use raises an Obsolete warning. The nullable flags allow a
 * third, unset state.
 */
using TorroZo.Common.Products;

namespace TorroZo.Common.Sites;

[Obsolete]
public class SiteProductSearchQuery:ProductQuery
{
    public required long[] MatchingSiteProductCategoryIds { get; set; }
    public required Dictionary<string, object> LayeredNavigationFilters { get; set; }
    public bool? HasPromotions { get; set; }
    public required long[] PromotionIds { get; set; }
    public long ProductId { get; set; }
    public long ProductVariantId { get; set; }
    public long RecommendedByProductId { get; set; }
    public long RecommendedByProductVariantId { get; set; }
    public bool? UpdateDisplayPrice { get; set; }
}
