/*
 * HTML content block; GetSiteContentBlocks also reads unknown block types as this.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentHtmlContentBlock : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.HtmlContent;
    public string HtmlContent { get; set; }
}
