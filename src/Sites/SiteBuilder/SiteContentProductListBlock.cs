/*
 * Product listing block with title fields, categories held as a comma-separated id string, size
 * and grid rows and columns, and product source. It also has switches for pagination, infinite
 * scroll and tag filters, plus login and quick view switches.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentProductListBlock : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.ProductListing;

    public string? Title { get; set; }
    public string? Subtitle { get; set; }
    public string? TitleUrl { get; set; }
    public string? TitleTarget { get; set; }
    public string? TitleHtml { get; set; }

    public string? ProductCategoryIdsInString { get; set; }
    /// <summary>
    /// Parsed on each read the same way as in the carousel block: "3,7" gives [3, 7] and a null
    /// string gives null. Each piece goes through NumericUtils.GetLongIntegerValueFromObject.
    /// </summary>
    public long[]? ProductCategoryIds => ProductCategoryIdsInString?.Split(',')
                                                 .Select(NumericUtils.GetLongIntegerValueFromObject).ToArray() ??
                                             null;
    public int Size { get; set; }
    public int Rows { get; set; } 
    public int Columns { get; set; } 
    public SiteContentProductSource ProductSource { get; set; }
    public bool TopPaginationEnabled { get; set; }
    public bool FooterPaginationEnabled { get; set; } 
    public bool InfiniteScrollEnabled { get; set; }
    public bool ShowTagFilters { get; set; }
    public bool LoginForPrices { get; set; }
    public bool LoginForCarts { get; set; }
    public bool QuickViewBoxEnabled { get; set; }
}
