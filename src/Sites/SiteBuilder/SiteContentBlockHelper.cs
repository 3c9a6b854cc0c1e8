/*
 * Turns a JSON array of site content blocks into typed SiteContentBlock objects, choosing the
 * subclass from each item's integer blockType and recursing into its "children" array. Unknown
 * block types are read as HTML content blocks.
 */
using Newtonsoft.Json.Linq;

namespace TorroZo.Common.Sites.SiteBuilder;

public static class SiteContentBlockHelper
{
    public static List<SiteContentBlock> GetSiteContentBlocks(this JToken blockListInJToken)
    {
        var items = new List<SiteContentBlock>();
        var blockList = blockListInJToken.ToList();
        if (!blockList.Any()) 
            return items;

        foreach (var item in blockList)
        {
            // blockType is read before the try, so a missing or unparsable value is not caught by
            // the skip below.
            var blockType = ObjectUtils.ParseEnum<SiteContentBlockType>(item.Value<int>("blockType"));
            try
            {
                SiteContentBlock block = blockType switch
                {
                    SiteContentBlockType.HtmlContent => item?.ToObject<SiteContentHtmlContentBlock>(),
                    SiteContentBlockType.CarouselBanner => item?.ToObject<SiteContentCarouselBannerBlock>(),
                    SiteContentBlockType.CarouselBannerSlide => item?.ToObject<SiteContentCarouselBannerBlockSlide>(),
                    SiteContentBlockType.ImageBanner => item?.ToObject<SiteContentBannerBlock>(),
                    SiteContentBlockType.ProductCarousel => item?.ToObject<SiteContentProductCarouselBlock>(),
                    SiteContentBlockType.ProductListing => item?.ToObject<SiteContentProductListBlock>(),
                    SiteContentBlockType.ProductBox => item?.ToObject<SiteContentProductBoxBlock>(),
                    _ => item?.ToObject<SiteContentHtmlContentBlock>(),
                };
                items.Add(block);
                // Nested blocks are re-read only when deserialising has already produced a
                // non-empty Children list. That list is then replaced by typed blocks from the
                // "children" key, or by null if the key is absent.
                if (block?.Children?.Count > 0)
                {
                    block.Children = item?["children"]?.GetSiteContentBlocks();
                }  
            }
            catch (Exception)
            {
                // An item that fails to deserialise is dropped and the rest still load.
                continue;
            }
                
        }
        return items;
    }
}
