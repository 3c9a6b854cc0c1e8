/*
 * Models a site navigation entry kept in the EntityCategories table, and provides tree queries
 * over collections of such entries linked by ParentId. The entity adds site columns, page flags
 * and promotion ids to the base category. It also has properties with no column attribute, for a
 * feature picture, a product count and several routes. In the extension methods a ParentId of 0
 * ends a chain. GetChildItems walks down the tree and GetParentItems walks up it, and the two
 * IsSelfOr checks build on them; none of these methods change the items they read.
 */
using TorroZo;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Storage;

namespace TorroZo.Common.Sites;

#region OMS

/// <summary>
/// Every mapped column below uses the Json column type with an explicit column name. ProductCount,
/// FeaturePicture and the OSiteRoute properties have no column attribute, so they are not declared
/// as columns here.
/// </summary>
[RestmeTable("EntityCategories")]
public class OSiteNavigationItem : EntityCategory
{
    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SiteContentType")]
    public OSiteContentType SiteContentType
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SiteContentId")]
    public long SiteContentId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SitePostCategoryId")]
    public long SitePostCategoryId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "HideInDisplay")]
    public bool HideInDisplay
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "FeaturePictureId")]
    public long FeaturePictureId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "FeatureDescription")]
    public string FeatureDescription
    {
        get;
        set;
    }

    public long ProductCount {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SiteMenuId")]
    public long SiteMenuId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SiteProductId")]
    public long SiteProductId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "SiteId")]
    public long SiteId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "IsSiteHomePage")]
    public bool IsSiteHomePage
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "IsPromotionPage")]
    public bool IsPromotionPage
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "PromotionIdsInString")]
    public string PromotionIdsInString
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "CssClasses")]
    public string CssClasses
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "Html")]
    public string Html
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName: "HtmlContent")]
    public string HtmlContent
    {
        get;
        set;
    }

    public FileItem FeaturePicture {
        get;
        set;
    }

    /// <summary>
    /// Rebuilt on every read by splitting PromotionIdsInString on commas or semicolons, so edits
    /// made to the returned list are not kept; it is null when the helper returns null.
    /// </summary>
    public List<long>? PromotionIds => NumericUtils.GetLongIntArrayFromString(PromotionIdsInString, [",", ";"])?.ToList();

    public OSiteRoute SiteContentPermalink
    {
        get;
        set;
    }

    public OSiteRoute SitePostCategoryPermalink
    {
        get;
        set;
    }

    public OSiteRoute SiteProductCategoryPermalink
    {
        get;
        set;
    }

    public OSiteRoute PromotionProductCategoryPermalink
    {
        get;
        set;
    }

    public OSiteRoute SiteProductPermalink
    {
        get;
        set;
    }

    /// <summary>
    /// Computed on every read by the static GetPermalink helper in the TorroZo namespace, which is
    /// not the OSiteNavigationItemExtensions class declared below.
    /// </summary>
    public string? Permalink => TorroZo.OSiteNavigationItemExtensions.GetPermalink(this);
}

public static class OSiteNavigationItemExtensions
{
    #region Siutil Tree Structure Util Method(s)

    /// <summary>
    /// True when parentToTest is childToTest itself, its direct parent, or, given a collection, any
    /// ancestor. Example: A (Id 1, ParentId 0), B (Id 2, ParentId 1), C (Id 3, ParentId 2); testing
    /// C against A fails the direct check, GetParentItems(3, true) yields B and A, Id 1 is found,
    /// and the result is true.
    /// </summary>
    public static bool IsSelfOrParentItem(this IEnumerable<OSiteNavigationItem> collection, OSiteNavigationItem childToTest, OSiteNavigationItem parentToTest)
    {
        if(childToTest is null || parentToTest is null)
        {
            return false;
        }

        if(collection is null)
        {
            return childToTest.ParentId == parentToTest.Id || childToTest.Id == parentToTest.Id;
        }

        if(childToTest.ParentId == parentToTest.Id || childToTest.Id == parentToTest.Id)
        {
            return true;
        }

        var itemCollectionWithParentItems = collection.GetParentItems(childToTest.Id, true);

        return itemCollectionWithParentItems is not null && itemCollectionWithParentItems.Count(item => item.Id == parentToTest?.Id) > 0;
    }

    /// <summary>
    /// True when childToTest equals parentToTest or, given a collection, appears among the
    /// recursive GetChildItems of parentToTest; with no collection only a direct parent link or
    /// equal ids count.
    /// </summary>
    public static bool IsSelfOrChildItem(this IEnumerable<OSiteNavigationItem> collection, OSiteNavigationItem parentToTest, OSiteNavigationItem childToTest)
    {
        if (childToTest is null || parentToTest is null)
        {
            return false;
        }

        if (collection is null)
        {
            return childToTest.ParentId == parentToTest.Id || childToTest.Id == parentToTest.Id;
        }

        if (parentToTest.ParentId == parentToTest.Id || childToTest.Id == parentToTest.Id)
        {
            return true;
        }

        var itemCollectionWithParentItems = collection.GetChildItems(parentToTest.Id, true);

        return itemCollectionWithParentItems is not null && itemCollectionWithParentItems.Count(item => item.Id == childToTest?.Id) > 0;
    }

    /// <summary>
    /// Takes the items whose ParentId equals parentId, sorted by SortOrder; with recursive set it
    /// appends each child's subtree after the full list of direct children. Example: Id 2
    /// (SortOrder 1) and Id 3 (SortOrder 0) under 1, with Id 4 under 2, give [3, 2, 4]. A null
    /// source gives an empty collection, and the ParentId links must form no cycle, or the
    /// recursion never ends.
    /// </summary>
    public static OSiteNavigationItemCollection? GetChildItems(this IEnumerable<OSiteNavigationItem> items, long parentId, bool recursive = false)
    {
        if (items is null)
        {
            return new OSiteNavigationItemCollection();
        }

        // Built once so the recursive calls reuse this list and do not enumerate the source again.
        var itemsCollection = items.ToList();

        var categoriesWithChildItems = itemsCollection.Where(item => item.ParentId == parentId).OrderBy(item => item.SortOrder).ToList();

        var childItemsByParentIdCollection = new OSiteNavigationItemCollection();

        if (categoriesWithChildItems.Count > 0)
        {
            childItemsByParentIdCollection.AddRange(categoriesWithChildItems);
        }

        if (!recursive)
        {
            return childItemsByParentIdCollection;
        }

        foreach (var category in categoriesWithChildItems)
        {
            var childItems = GetChildItems(itemsCollection, category.Id, true);

            if (!(childItems?.Count > 0))
            {
                continue;
            }

            childItemsByParentIdCollection.AddRange(childItems);
        }

        return childItemsByParentIdCollection;
    }

    /// <summary>
    /// Returns the immediate parent, or with recursive set every ancestor up to one whose ParentId
    /// is 0. The result is empty for a null source, an unknown id, a root item or a parent id that
    /// no item has. When ids repeat, the first match is used.
    /// </summary>
    public static OSiteNavigationItemCollection? GetParentItems(this IEnumerable<OSiteNavigationItem> items, long itemId, bool recursive = false)
    {
        var parentItems = new OSiteNavigationItemCollection();

        if(items is null)
        {
            return parentItems;
        }

        var itemCollection = items.ToList();

        var currentItem = itemCollection.FirstOrDefault(item => item.Id == itemId);

        if(currentItem is null || currentItem.Id != itemId || currentItem.ParentId == 0)
        {
            return parentItems;
        }

        var immediateParentItem = itemCollection?.FirstOrDefault(item => item.Id == currentItem.ParentId);

        if(immediateParentItem?.Id != currentItem.ParentId)
        {
            return parentItems;
        }

        parentItems.Add(immediateParentItem);

        if(immediateParentItem.ParentId == 0 || !recursive)
        {
            return parentItems;
        }

        var remainingParentItems = GetParentItems(itemCollection, immediateParentItem.Id, true);

        if(remainingParentItems?.Count > 0)
        {
            parentItems.AddRange(remainingParentItems);
        }

        // The ancestors are sorted again by SortOrder, not by depth, so the nearest parent need
        // not come first; each level of the recursion repeats this sort.
        var sortedParentItemCollection = new OSiteNavigationItemCollection();

        if (parentItems.Count > 0)
        {
            sortedParentItemCollection.AddRange(parentItems?.OrderBy(item => item.SortOrder));
        }
        
        return sortedParentItemCollection;
    }
    
    #endregion
}

#endregion
