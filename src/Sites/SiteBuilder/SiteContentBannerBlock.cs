/*
 * Describes an image banner block for the site builder: an image with a title, a subtitle, an
 * optional link and a button, each with its own inline styles or CSS classes.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentBannerBlock : SiteContentBlock
{
    /// <summary>
    /// Only the getter is overridden, so the block always reports ImageBanner. An assignment
    /// through the inherited setter still compiles and stores a value, but reads never return it.
    /// </summary>
    public override SiteContentBlockType BlockType => SiteContentBlockType.ImageBanner;

    public string? ImageUrl
    {
        get;
        set;
    }

    public string? ImageInlineStyles
    {
        get;
        set;
    }

    public string? Title
    {
        get;
        set;
    }

    public string? Subtitle
    {
        get;
        set;
    }

    public string? TitleInlineStyles
    {
        get;
        set;
    }

    public string? TitleCssClassNames
    {
        get;
        set;
    }

    public string? SubtitleInlineStyles
    {
        get;
        set;
    }

    public string? SubtitleCssClassNames
    {
        get;
        set;
    }

    /// <summary>
    /// The content position is given as left and bottom offsets, expressed as decimal percentages.
    /// </summary>
    public decimal ContentLeftPositionInPercentage
    {
        get;
        set;
    }

    public decimal ContentBottomPositionInPercentage
    {
        get;
        set;
    }

    public string? BannerUrl
    {
        get;
        set;
    }

    public string? BannerUrlTarget
    {
        get;
        set;
    }

    public string? ButtonText
    {
        get;
        set;
    }

    public string? ButtonHtml
    {
        get;
        set;
    }

    public string? ButtonUrl
    {
        get;
        set;
    }

    public string? ButtonUrlTarget
    {
        get;
        set;
    }

    public string? ButtonInlineStyles
    {
        get;
        set;
    }
}
