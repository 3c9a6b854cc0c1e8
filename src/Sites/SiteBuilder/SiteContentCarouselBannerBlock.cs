/*
 * Defines the carousel banner block and its slide block, which GetSiteContentBlocks builds for the
 * CarouselBanner and CarouselBannerSlide block types. The banner adds nothing beyond its type. A
 * slide carries an image, title, subtitle, banner link and button, each with optional inline
 * styles, CSS class names or link targets.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentCarouselBannerBlock : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.CarouselBanner;

}

public class SiteContentCarouselBannerBlockSlide : SiteContentBlock
{
    public override SiteContentBlockType BlockType => SiteContentBlockType.CarouselBannerSlide;


    public string ImageUrl { get; set; }
    public string ImageInlineStyles { get; set; }
    public string ImageCssClassNames { get; set; }


    public string? Title { get; set; }
    public string? TitleInlineStyles { get; set; }
    public string? TitleCssClassNames { get; set; }
    public string? Subtitle { get; set; }
    public string? SubtitleInlineStyles { get; set; }
    public string? SubtitleCssClassNames { get; set; }

    public string? BannerUrl { get; set; }
    public string? BannerUrlTarget { get; set; }

    public string? ButtonText { get; set; }
    public string? ButtonHtml { get; set; }
    public string? ButtonUrl { get; set; }
    public string? ButtonUrlTarget { get; set; }
    public string? ButtonInlineStyles { get; set; }
    public string? ButtonCssClassNames { get; set; }
}
