/*
 * Base site builder block holding the layout, CSS, size and sort settings that all blocks share,
 * plus a list of child blocks so that blocks nest into a tree.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public class SiteContentBlock : ISiteContentBlock
{
    /// <summary>
    /// Children starts as an empty list, so callers can add to it right after construction without
    /// a null check.
    /// </summary>
    public SiteContentBlock()
    {
        Children = [];
    }

    #region ISiteContentBlock Properties

    public string? Layout
    {
        get;
        set;
    }

    public string? Id
    {
        get;
        set;
    }

    public string? ContainerCssClassNames
    {
        get;
        set;
    }

    public string? ContainerCssInlineStyles
    {
        get;
        set;
    }

    public string? CssInlineStyles
    {
        get;
        set;
    }

    public string? CssClassNames
    {
        get;
        set;
    }

    public SiteContentBlockSizeType WidthSizeType
    {
        get;
        set;
    }

    public decimal Width
    {
        get;
        set;
    }

    public SiteContentBlockSizeType HeightSizeType
    {
        get;
        set;
    }

    public decimal Height
    {
        get;
        set;
    }

    public int SortOrder
    {
        get;
        set;
    }

    public List<SiteContentBlock> Children
    {
        get;
        set;
    }

    /// <summary>
    /// Virtual so that subclasses can fix their own type, as SiteContentBannerBlock does.
    /// </summary>
    public virtual SiteContentBlockType BlockType { get; set; }

    #endregion
}
