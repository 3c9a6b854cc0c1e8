/*
 * Declares cart kinds, content version kinds and site content types; unnumbered members follow the
 * one before, so Draft is 1, PostCategory is 1 and ProductCategory is 31.
 */
namespace TorroZo.Common.Sites;

public enum CartType
{
    ShoppingCart,
    Wishlist = 10
}

public enum OSiteContentVersionType
{
    Normal,
    Draft,
    LanguageDerivedVersion = 10,
    PasswordEncryptedVersion = 20
}

public enum SiteContentType
{
    Post = 0,
    PostCategory,
    Page = 10,
    Media = 20,
    Product = 30,
    ProductCategory,
    PromotionProductCategory = 32,
    SystemDefaultLandingPage = 1000
}
