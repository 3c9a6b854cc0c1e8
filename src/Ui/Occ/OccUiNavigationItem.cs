namespace TorroZo.Common.Ui.Occ
{
    /// <summary>
    /// A menu entry for the admin UI, with nested Children for submenus.
    /// </summary>
    public class OccUiNavigationItem
    {
        public required string Id { get; set; }
        public required string Title { get; set; } // Title of the item
        public required string Subtitle { get; set; } // A small description for the item
        public required string Type { get; set; } // Type of the item
        public bool Hidden { get; set; }
        public bool Active { get; set; }
        public bool Disabled { get; set; }
        /// <summary>
        /// Tooltip is a flag here; its text comes from TooltipTranslate.
        /// </summary>
        public bool Tooltip { get; set; }
        public required string Link { get; set; }
        public required string ExternalLink { get; set; }
        public required string Target { get; set; }
        public bool ExactMatch { get; set; }
        /// <summary>
        /// Every reference and string member is required, so object initializers must set all of
        /// them, even for leaf items.
        /// </summary>
        public required OccUiNavigationItemActiveMatchOptions IsActiveMatchOptions { get; set; }
        public required OccUiNavigationItemClass Classes { get; set; } // Class names for the item, title, subtitle and icon elements.
        public required string Icon { get; set; }
        public required OccUiNavigationItemBadge Badge { get; set; } // The badge data to be shown next to the item. An object with two fields, title and classes.
        /// <summary>
        /// Leaf items need an empty list, because the member is required.
        /// </summary>
        public required List<OccUiNavigationItem> Children { get; set; }
        public required string Meta { get; set; } // Any extra information that needs to be passed to the item.
        public required string Translate { get; set; }
        public required string SubtitleTranslate { get; set; }
        public required string TooltipTranslate { get; set; }
    }

    public class OccUiNavigationItemActiveMatchOptions
    {
        public required string MatrixParams { get; set; }
        public required string QueryParams { get; set; }
        public required string Paths { get; set; }
        public required string Fragment { get; set; }
    }

    public class OccUiNavigationItemClass
    {
        public required string Title { get; set; }
        public required string Subtitle { get; set; }
        public required string Icon { get; set; }
        public required string Wrapper { get; set; }
    }

    public class OccUiNavigationItemBadge
    {
        public required string Title { get; set; }
        public required string Classes { get; set; }
    }

    /// <summary>
    /// Keeps one navigation tree for each layout variant.
    /// </summary>
    public class OccUiNavigationSetting
    {
        public required List<OccUiNavigationItem> Default { get; set; }
        public required List<OccUiNavigationItem> Compact { get; set; }
        public required List<OccUiNavigationItem> Futuristic { get; set; }
        public required List<OccUiNavigationItem> Horizontal { get; set; }
    }
}
