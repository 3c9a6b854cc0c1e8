/*
 * Content block for a single product, chosen by ProductId and ProductVariantId, with title fields
 * and switches for login-gated prices and carts and a quick view box.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentProductBoxBlock : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.ProductBox;

    public string? Title { get; set; }
    public string? Subtitle { get; set; }
    public string? TitleUrl { get; set; }
    public string? TitleTarget { get; set; }
    public string? TitleHtml { get; set; }

    public long ProductId { get; set; }
    public long ProductVariantId { get; set; }
    public bool LoginForPrices { get; set; }
    public bool LoginForCarts { get; set; }
    public bool QuickViewBoxEnabled { get; set; }
}   
