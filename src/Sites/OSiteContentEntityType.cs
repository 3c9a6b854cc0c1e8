namespace TorroZo.Common.Sites;

/// <summary>
/// Numbers are grouped by area with gaps, leaving room to add kinds in each group without
/// renumbering.
/// </summary>
public enum OSiteContentType
{
    #region Page / Posting
    Post = 0,
    PostCategory = 1,
    Page = 10,
    Media = 20,
    #endregion

    #region Product
    Product = 30,
    ProductCategory = 31,
    PromotionProductCategory = 32,
    #endregion
    
    
    SystemDefaultLandingPage = 1000
}


/// <summary>
/// Zero means no body, which the product kinds rely on.
/// </summary>
public enum OSiteContentBodyType
{
    None = 0, // Used for products.
    ContentBlocks = 10, // Used for pages.
    Liquid = 20 // Used for emails.
}
