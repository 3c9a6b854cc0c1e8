/*
 * Defines a block contract that exposes only a settable block type, plus enums for block kinds,
 * product sources and size units.
 */
namespace TorroZo.Common.Sites.SiteBuilder;

public interface ISiteContentBlock
{
    SiteContentBlockType BlockType { get; set; }
}

public enum SiteContentBlockType
{
    HtmlContent = 0,
    CarouselBanner = 20,
    ImageBanner = 21,
    CarouselBannerSlide = 22,
    ProductCarousel = 30,
    ProductListing = 31,
    ProductBox = 32,
    Subscribe = 40,
    
    /// <summary>
    /// Unspecified is 90, not 0, so a default-initialized block type reads as HtmlContent.
    /// </summary>
    Unspecified = 90
}

public enum SiteContentProductSource
{
    Unspecified = 0,
    NewProducts = 1,
    FeaturedProducts = 2,
    TopRated = 3,
    HotSelling = 4,
    OnSale = 5,
    ViewHistory = 10,
    Other = 99,
}

public enum SiteContentBlockSizeType
{
    Pixels = 0,
    Percents = 10,
    Em = 20,
    Rem = 30,
    Vw = 40,
    Vh = 41,
}
