/*
 * Exercises content-side models: message variable dictionaries, product stock and price figures,
 * site content blocks, cart and route index IDs, tag conversion to and from the search index, and
 * import/export configs stored as JSON. Most inputs come from JSON through a strict Read helper.
 * Gadget is a minimal ProductBase whose default price is fixed by its constructor, so price
 * figures can be checked without a full product. The facts share no state, and each builds its
 * objects inline.
 */
using System.Reflection;
using Newtonsoft.Json.Linq;
using TorroZo.Common.Entities;
using TorroZo.Common.Inventory;
using TorroZo.Common.Products;
using TorroZo.Common.Sites;
using TorroZo.Common.Sites.SiteBuilder;
using TorroZo.Common.Storage;
using TorroZo.Common.Systems;
using TorroZo.Common.Tags;

namespace TorroZo.Common.Tests;

public class ContentTests
{
    /// <summary>
    /// The primary-constructor parameter supplies DefaultUnitPrice, which the product's derived
    /// price figures read from.
    /// </summary>
    private class Gadget(TierPrice? defaultPrice) : ProductBase
    {
        public override TierPrice? DefaultUnitPrice => defaultPrice;
    }

    /// <summary>
    /// Builds a tier price from JSON. The tests below divide UnitPrice by
    /// MeasureUnitVolumeToBaseUnit to get a per-base-unit price, for example 30 over 12 gives 2.5.
    /// </summary>
    private static TierPrice Price(decimal price, decimal volume) =>
        $$"""{"UnitPrice": {{price}}, "MeasureUnitVolumeToBaseUnit": {{volume}}}""".JsonDeserialize<TierPrice>();

    private static T Read<T>(string json) => json.JsonDeserialize<T>(throwExceptionIfUnableToSerialize: true);

    [Fact]
    public void Message_variables_are_retyped_by_their_class_name()
    {
        // The order variable's Data is a SystemSetting whose MetaData carries extra keys, two of
        // which clash with variable names. The empty variable has null Data.
        var json = """
            {"order": {"Name": "Order", "VariableName": "order", "Description": "", "DataFullClassName": "TorroZo.Common.Systems.SystemSetting",
                       "Data": {"Name": "currency", "Value": "EUR", "MetaData": {"siteName": "Shop", "order": "shadowed", "note": "replaced"}}},
             "note": {"Name": "Note", "VariableName": "note", "Description": "", "DataFullClassName": "System.String", "Data": "hello"},
             "empty": {"Name": "Empty", "VariableName": "empty", "Description": "", "DataFullClassName": "System.String", "Data": null}}
            """;
        // Each variable's Data is re-read as the type named in DataFullClassName, so the order
        // entry comes back as a SystemSetting.
        var variables = json.GetMessageVariableDictionaryObject();

        // The variable with null Data is dropped, leaving order and note in their source order.
        Assert.Equal(["order", "note"], variables.Keys);
        Assert.Equal("EUR", ((SystemSetting)variables.GetObjectValue("order")).Value);
        Assert.Null(variables.GetObjectValue("missing"));
        // Flattening keeps each variable under its own name and adds the order setting's MetaData
        // entries. Metadata keys that clash with variable names lose, so siteName is the only
        // addition and note stays "hello".
        var flat = variables.GetDictionaryObject();
        Assert.Equal(["order", "siteName", "note"], flat.Keys);
        Assert.Equal("Shop", flat["siteName"]);
        Assert.Equal("hello", flat["note"]);
        // An empty string gives an empty dictionary rather than an error.
        Assert.Empty("".GetMessageVariableDictionaryObject());
    }

    [Fact]
    public void Product_figures_come_from_prices_units_and_pictures()
    {
        // The stock unit is 12 base units and the stock is 120 base units. The default price is 2
        // for 1 base unit, and the previous price is 30 for 12.
        var gadget = new Gadget(Price(2, 1))
        {
            EffectiveStockInBaseUnit = 120,
            StockMeasureUnit = Read<ProductMeasureUnit>("""{"VolumeToBaseUnit": 12}"""),
            PreviousUnitPrice = Price(30, 12),
            Pictures = Read<ProductPictureCollection>("""[{"FileItemId": 5, "SortOrder": 2}, {"FileItemId": 6, "SortOrder": 1}]""")
        };

        // 120 / 12 gives 10 stock units, and 2 per base unit times 12 gives 24 per stock unit. The
        // previous price of 2.5 per base unit is above today's 2, so PriceDropped is true. With
        // nothing assigned, the current price is the default.
        Assert.Equal(10, gadget.EffectiveStockInStockUnit);
        Assert.Equal(24, gadget.DefaultUnitPriceInStockMeasure);
        Assert.True(gadget.PriceDropped);
        Assert.Equal(2, gadget.CurrentUnitPrice!.UnitPrice);
        // With no picture flagged as default, the one with the lower SortOrder (FileItemId 6) is
        // chosen. Flagging the other picture makes it the default instead.
        Assert.Equal(6, gadget.DefaultPicture!.Id);
        gadget.Pictures[0].IsDefaultPicture = true;
        Assert.Equal("5", gadget.DefaultPicture!.SearchIndexId);
        // An assigned price of 36 for 12 is 3 per base unit, which is above the previous 2.5, so
        // the drop no longer holds.
        gadget.AssignedUnitPrice = Price(36, 12);
        Assert.False(gadget.PriceDropped);
        // Each of these cases gives 0 instead of failing: no default price, a price volume of 0,
        // and no stock measure unit.
        Assert.Equal(0, new Gadget(null).DefaultUnitPriceInStockMeasure);
        Assert.Equal(0, new Gadget(Price(2, 0)) { StockMeasureUnit = gadget.StockMeasureUnit }.DefaultUnitPriceInStockMeasure);
        Assert.Equal(0, new Gadget(Price(2, 1)) { EffectiveStockInBaseUnit = 5 }.EffectiveStockInStockUnit);

        // Combinations divide the same way: 120 / 12 gives 10. With no unit volume, the result is
        // 0.
        var combination = new ProductAttributeCombination { EffectiveProductCombinationStockInBaseUnit = 120, DefaultStockMeasureUnitVolumeToBaseUnit = 12 };
        Assert.Equal(10, combination.EffectiveProductCombinationStockInStockUnit);
        Assert.Equal(0, new ProductAttributeCombination { EffectiveProductCombinationStockInBaseUnit = 1 }.EffectiveProductCombinationStockInStockUnit);
        Assert.Equal("p_7_v_3", ProductAttributeValueCollection.GetProductAttributeValuesByProduct(7, 3));
        Assert.NotEqual(TierPriceChangeType.TierPriceGroupChange, TierPriceChangeType.Other);
    }

    [Fact]
    public void Content_blocks_are_built_by_their_type_with_their_children()
    {
        // The block JSON holds four entries: a banner with two slide children, a listing with a
        // category ID string, an entry with blockType 90, and a listing whose rows value is not a
        // number.
        var content = new OSiteContent
        {
            BodyContentSourceType = OSiteContentBodyType.ContentBlocks, LanguageId = 3, OriginalContentId = 12,
            BlockContentSource = """
                {"data": [
                  {"blockType": 20, "children": [{"blockType": 22, "imageUrl": "/a.jpg"}, {"blockType": 22, "imageUrl": "/b.jpg"}]},
                  {"blockType": 31, "productCategoryIdsInString": "3,7,12", "rows": 2},
                  {"blockType": 90, "id": "fallback"},
                  {"blockType": 31, "rows": "not a number"}
                ]}
                """
        };

        // Blocks are created according to each entry's blockType. The four entries yield three
        // blocks, and the third is an HTML content block rather than a second listing.
        var blocks = content.ContentBlocks;

        Assert.Equal([SiteContentBlockType.CarouselBanner, SiteContentBlockType.ProductListing, SiteContentBlockType.HtmlContent],
            blocks.Select(b => b.BlockType));
        // The banner's children come back as slide objects, with their image URLs in source order.
        var slides = blocks[0].Children.Cast<SiteContentCarouselBannerBlockSlide>().ToList();
        Assert.Equal(["/a.jpg", "/b.jpg"], slides.Select(s => s.ImageUrl));
        // The comma-separated category ID string is parsed into a list of longs.
        Assert.Equal([3L, 7L, 12L], ((SiteContentProductListBlock)blocks[1]).ProductCategoryIds!);
        // The search index ID joins the original content ID and the language ID, so 12 and 3 give
        // "12_3".
        Assert.Equal("12_3", content.SearchIndexId);
        // JSON without a data array gives null blocks. A product carousel with no category IDs
        // gives null rather than an empty list.
        Assert.Null(new OSiteContent { BlockContentSource = "{}" }.ContentBlocks);
        Assert.Null(new SiteContentProductCarouselBlock().ProductCategoryIds);
        // The property's RestmeDbColumn attribute declares it as a string column.
        Assert.Equal(TorroZo.Restme.Attributes.RestmeDbColumnType.String, typeof(OSiteContent).GetProperty(nameof(OSiteContent.FeatureImageFileItemDirectAccessPath))!
            .GetCustomAttribute<TorroZo.Restme.Attributes.RestmeDbColumnAttribute>()!.ColumnType);

#pragma warning disable CS0618
        // ContentCustomValues is marked obsolete, so the CS0618 warning is suppressed only around
        // its use.
        content.ContentCustomValues = [new EntityFieldValue { EntityFieldAlias = "hero", EntityFieldType = EntityFieldType.TextBox, ShortStringValue = "big" }];
        Assert.Equal("big", content.ContentCustomValues.GetValueOrDefaultByAlias("hero"));
#pragma warning restore CS0618
    }

    [Fact]
    public void Carts_routes_site_products_and_navigation_items()
    {
        // The ID joins the cart type's number and the second argument. Next comes the third
        // argument if it is nonzero, otherwise "fp-" plus the string argument, otherwise "ck-"
        // plus the Guid. When the third argument is 0 and neither of the others is given, the
        // method throws.
        var cookie = Guid.NewGuid();
        Assert.Equal("0_1_5", CartItemCollection.GetCartItemsIndexId(CartType.ShoppingCart, 1, 5, "fp", cookie));
        Assert.Equal("10_1_fp-abc", CartItemCollection.GetCartItemsIndexId(CartType.Wishlist, 1, 0, "abc", cookie));
        Assert.Equal($"0_1_ck-{cookie}", CartItemCollection.GetCartItemsIndexId(CartType.ShoppingCart, 1, 0, null, cookie));
        Assert.Throws<TorroZoException>(() => CartItemCollection.GetCartItemsIndexId(CartType.ShoppingCart, 1, 0));

        // JsonAttributeValues holds the attribute values as a JSON string, which AttributeValues
        // parses on read.
        var item = Read<CartItem>("""{"JsonAttributeValues": "[{\"EntityFieldAlias\": \"size\", \"EntityFieldType\": 40, \"ShortStringValue\": \"M\"}]"}""");
        Assert.Equal("M", item.AttributeValues.GetValueOrDefaultByAlias("size"));
        // Permalink index IDs are "pl_" followed by the number, the permalink and the domain,
        // joined by underscores. The OSiteRoute overload has no domain, so its ID ends in an
        // underscore.
        Assert.Equal("pl_4_/about_shop.example", SiteRoute.GetRouteBySitePermalinkIndexId(4, "/about", "shop.example"));
        Assert.Equal("pl_4_/about_", OSiteRoute.GetRouteBySitePermalinkIndexId(4, "/about"));

        // There are two category associations. The first is marked new but its new-expiry has long
        // passed. The second is new and featured, with its featured expiry one day ahead.
        var product = Read<OSiteProduct>($$"""
            {"Permalinks": [{"UrlExpression": "/a"}, {"UrlExpression": "/b", "IsPrimary": true}],
             "SiteProductCategoryAssociations": [
               {"IsNew": true, "NewExpiresOnUtc": "2000-01-01T00:00:00Z", "ViewsCount": 3},
               {"IsNew": true, "IsFeatured": true, "ViewsCount": 4, "FeaturedExpiresOnUtc": "{{DateTime.UtcNow.AddDays(1):O}}"}]}
            """);
        // The product is featured although only one association is, and the views are summed (3 +
        // 4 = 7). NewExpiresOnUtc stays default, so the past expiry is not carried up to the
        // product.
        Assert.True(product.IsNew);
        Assert.Equal(default, product.NewExpiresOnUtc);
        Assert.True(product.IsFeatured);
        Assert.Equal(7, product.ViewsCount);
        // The primary permalink is the default even though it is not first. With no permalinks,
        // the default is null.
        Assert.Equal("/b", product.DefaultPermalink.UrlExpression);
        Assert.False(Read<OSiteProduct>("{}").IsNew);
        Assert.Null(Read<OSiteProduct>("{}").DefaultPermalink);

        // The navigation item's own IDs read back under entity-category names: LegacyId as
        // EntityCategoryId, SiteId as EntityId, and OriginalLanguageNavigationItemId as
        // OriginalLanguageCategoryId.
        var navigation = Read<SiteNavigationItem>("""{"Name": "Home"}""");
        navigation.LegacyId = 8;
        navigation.SiteId = 2;
        navigation.OriginalLanguageNavigationItemId = 6;
        Assert.Equal((8L, 2L, 6L), (navigation.EntityCategoryId, navigation.EntityId, navigation.OriginalLanguageCategoryId));
        Assert.Equal(8, ((BaseEntity)navigation).LegacyId);
    }

    [Fact]
    public void Tags_go_to_the_search_index_and_back_by_their_owner()
    {
        // Each tag type converts to an indexed tag that carries its owner type and owner ID. The
        // indexed tag converts back into whichever tag type is requested, keeping the ID, tag and
        // weight.
        var productTag = new ProductTag { TagId = 4, ProductId = 9, Name = "red", Weight = 2 };
        var indexed = productTag.ToIndexedEntityTag();
        var back = indexed.ToEntityTag<ProductTag>();

        Assert.Equal((EntityTagOwnerType.Product, 9L, "red", 4L), (indexed.OwnerType, indexed.OwnerEntityId, indexed.Name, indexed.TagId));
        Assert.Equal((9L, 4L, 2m), (back.ProductId, back.TagId, back.Weight));
        Assert.Equal((EntityTagOwnerType.Lead, 3L), (new LeadEntityTag { LeadId = 3, Name = "hot" }.ToIndexedEntityTag() is var l ? (l.OwnerType, l.OwnerEntityId) : default));
        Assert.Equal(5, new CustomerEntityTag { CustomerId = 5, Name = "vip" }.ToIndexedEntityTag().ToEntityTag<CustomerEntityTag>().CustomerId);
        Assert.Equal(EntityTagOwnerType.SiteContent, new SiteContentEntityTag { SiteContentId = 1, Name = "n" }.ToIndexedEntityTag().OwnerType);
        Assert.Equal(EntityTagOwnerType.SiteProduct, new SiteProductEntityTag { SiteProductId = 1, Name = "n" }.ToIndexedEntityTag().OwnerType);
        Assert.Equal(EntityTagOwnerType.Target, new TargetEntityTag { TargetId = 1, Name = "n" }.ToIndexedEntityTag().OwnerType);
        Assert.Equal(EntityTagOwnerType.Project, new ProjectEntityTag { ProjectId = 1, Name = "n" }.ToIndexedEntityTag().OwnerType);
        Assert.Equal(7, new TaskEntityTag { TaskId = 7, Name = "n" }.ToIndexedEntityTag().ToEntityTag<TaskEntityTag>().TaskId);

        // An owner type outside the known values makes the conversion back throw
        // ArgumentOutOfRangeException.
        indexed.OwnerType = (EntityTagOwnerType)99;
        Assert.Throws<ArgumentOutOfRangeException>(() => indexed.ToEntityTag<ProductTag>());
    }

    [Fact]
    public void Import_export_configs_round_trip_through_their_json()
    {
        // The same config is set on three holders, and each stores it as JSON. The loop parses
        // each JSON back to check that every field survived.
        var config = new ImportExportConfig
        {
            SystemDefinedFullClassName = "TorroZo.Common.Products.Product",
            CsvHeaderMappers = [new("SKU", "Sku")], EntityAssociations = [new("CategoryId", 3)], SnapshotRecordCount = 5
        };
        var association = new FileItemAssociationData { ImportExportConfig = config };
        var fileItem = Read<ImportExportFileItem>("{}");
        fileItem.ImportExportConfig = config;
        var link = Read<FileItemImportExportAssociation>("{}");
        link.ImportExportConfig = config;

        foreach (var json in new[] { association.ImportExportConfigJson!, fileItem.ImportExportConfigJson, link.ImportExportConfigJson })
        {
            var read = json.JsonDeserialize<ImportExportConfig>();
            Assert.Equal(("TorroZo.Common.Products.Product", "Sku", 3L, 5),
                (read.SystemDefinedFullClassName, read.CsvHeaderMappers[0].Value, read.EntityAssociations[0].Value, read.SnapshotRecordCount));
        }

        // Clearing the JSON also clears the object view.
        association.ImportExportConfigJson = null;
        Assert.Null(association.ImportExportConfig);
        // The stored JSON is serialized a second time so that the item's JSON carries the config
        // as nested text, which ImportExportConfig then parses.
        Assert.Equal(5, Read<ImportExportFileItem>($$"""{"ImportExportConfigJson": {{JsonExtensions.JsonSerialize(fileItem.ImportExportConfigJson)}}}""").ImportExportConfig!.SnapshotRecordCount);
    }
}
