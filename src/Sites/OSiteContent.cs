/*
 * Maps one piece of site content to the "OSiteContents" table, with each property's storage type
 * set by its column attribute. On top of the stored fields it derives three values. The first is a
 * search-index key built from the original content id and the language. The second is a deprecated
 * custom-value collection that is read and written as JSON text in SiteContentThemeSettingsJson.
 * The third is a list of content blocks parsed from BlockContentSource. None of these are cached:
 * every read parses the stored string again, so changing the string properties changes what they
 * return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorroZo.Common.Entities;
using TorroZo.Common.Sites.SiteBuilder;

namespace TorroZo.Common.Sites;

[GenerateInterface]
[RestmeTable("OSiteContents")]
public class OSiteContent : BaseEntity
{
    /// <summary>
    /// Uses OriginalContentId when it is above 0, otherwise the row's own Id, then appends the
    /// language. For example, OriginalContentId 12 with LanguageId 3 gives "12_3", and Id 40 with
    /// OriginalContentId 0 and LanguageId 1 gives "40_1". Rows sharing an OriginalContentId differ
    /// only in the part after the underscore.
    /// </summary>
    public override string SearchIndexId
    {
        get => $"{(OriginalContentId > 0 ? OriginalContentId : Id)}_{LanguageId}";
    }


    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string Name { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string BodyContent { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime)]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime)]
    public DateTime UpdatedOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long AuthorUserId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long SiteId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int)]
    public OSiteContentType SiteContentType { get; set; }


    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long ThemeCustomEntityId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool IsPublic { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int)]
    public int SortOrder { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int)]
    public OSiteContentBodyType BodyContentSourceType { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string BodyContentSource { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string BlockContentSource { get; set; }

    [Obsolete("this property will soon be removed from platform")]
    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string SiteContentThemeSettingsJson { get; set; }
    
    
    

    #region Carriers

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string ThemeCustomEntityName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string ThemeCustomEntityAlias { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string AuthorUsername { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string AuthorContactFirstName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string AuthorContactLastName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string PermalinkDomain { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string PermalinkUrl { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long PermalinkId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long FeatureImageFileItemId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool FeatureImageFileItemIsPublic { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string FeatureImageFileItemDirectAccessPath { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string FeatureImageFileItemDirectAccessDomain { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long VersionId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long LanguageId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultLanguageId { get; set; }
    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long OriginalContentId { get; set; }
 

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public OSiteContentVersionType VersionType { get; set; }
    #endregion
    /// <summary>
    /// The getter builds a new collection from the JSON string each time, so edits to the returned
    /// object are kept only by assigning it back.
    /// </summary>
    [Obsolete("this property will soon be removed from platform")]
    public EntityFieldValueCollection ContentCustomValues
    {
        
        get => SiteContentThemeSettingsJson?
            .JsonDeserialize<EntityFieldValueCollection>();
        // Assigning null clears the JSON string rather than storing a serialized empty value.
        set => SiteContentThemeSettingsJson = value == null
            ? null
            : value.JsonSerialize();
    }
    
    public List<SiteContentBlock> ContentBlocks
    {
        get
        {
            // Returns null unless the body type is ContentBlocks and there is block JSON to read.
            if (BodyContentSourceType != OSiteContentBodyType.ContentBlocks
                || BlockContentSource.IsNullOrEmpty())
                return null;
            
            // JObject.Parse throws if the text is not valid JSON or its root is not an object.
            var dataObject = Newtonsoft.Json.Linq.JObject.Parse(BlockContentSource);
            // Only the "data" property is handed on; if it is absent, the indexer yields null.
            return SiteContentBlockHelper.GetSiteContentBlocks(dataObject["data"]);
        }
    }
}
