/*
 * Product carousel block with title fields, categories held as a comma-separated id string, size
 * and slide layout, product source, autoplay timing, and login and quick view switches.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentProductCarouselBlock : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.ProductCarousel;

    public string? Title { get; set; }
    public string? Subtitle { get; set; }
    public string? TitleUrl { get; set; }
    public string? TitleTarget { get; set; }
    public string? TitleHtml { get; set; }

    public string? ProductCategoryIdsInString { get; set; }
    /// <summary>
    /// Recomputed on each read by splitting on commas and converting each piece with
    /// NumericUtils.GetLongIntegerValueFromObject. For example, "3,7" gives [3, 7], and a null
    /// string gives null.
    /// </summary>
    public long[]? ProductCategoryIds => ProductCategoryIdsInString?.Split(',')
                                                 .Select(NumericUtils.GetLongIntegerValueFromObject).ToArray() ??
                                             null;
    public int Size { get; set; }
    public int RowsPerSlide { get; set; }
    public int ColumnsPerSlide { get; set; }
    public SiteContentProductSource ProductSource { get; set; }
    public int AutoPlayInterval { get; set; }
    public bool AutoPlayHoverPause { get; set; }
    public bool LoginForPrices { get; set; }
    public bool LoginForCarts { get; set; }
    public bool QuickViewBoxEnabled { get; set; }
}
