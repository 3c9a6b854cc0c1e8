/*
 * Checks the metadata a record type exposes: which properties map to database columns, when a
 * status counts as deleted, how arrays become counted collections, and how denormalisation
 * attributes classify themselves and normalise their query text.
 */
using TorroZo.Common.Restme;
using TorroZo.Common.Systems;
using Users = TorroZo.Common.Users;

namespace TorroZo.Common.Tests;

public class RecordMetadataTests
{
    /// <summary>
    /// Has one mapped and one unmapped property; the inherited LegacyId is mapped too.
    /// </summary>
    private class Invoice : BaseEntity
    {
        [DbColumn("invoice_no")] public string Number { get; set; } = "";
        public string NotStored { get; set; } = "";
    }

    [Fact]
    public void Record_metadata_lists_columns_deletion_and_collections()
    {
        var columns = BaseEntity.GetDbColumnAttributes(typeof(Invoice));

        // Only attributed properties are listed: the subclass's own first, then the inherited
        // LegacyId under column id.
        Assert.Equal(["Number", "LegacyId"], columns.Keys);
        Assert.Equal("invoice_no", columns["Number"].FieldName);
        Assert.Equal("id", columns["LegacyId"].FieldName);
        Assert.Empty(BaseEntity.GetDbColumnAttributes(typeof(string)));
        Assert.Equal("id", BaseEntity.GetDbColumnAttributes(typeof(Users.ContactCustomerAssociation))["LegacyId"].FieldName);

        Assert.True(new Invoice { Status = EntityStatus.Deleted }.IsDeleted);
        Assert.True(new Invoice { Status = EntityStatus.PermanentDeletion }.IsDeleted);
        Assert.False(new Invoice { Status = EntityStatus.Disabled }.IsDeleted);

        SystemSetting[] settings = [new(1, "a", "1"), new(2, "b", "2")];
        // The total is stored as given, independent of the two items. A negative total becomes 0,
        // a null source gives an empty collection, and an empty array with false returns null.
        var collection = settings.ToBaseEntityCollection<SystemSetting, SystemSettingCollection>(40)!;
        Assert.Equal(2, collection.Count);
        Assert.Equal(40, collection.TotalRecordsCount);
        Assert.Equal(0, settings.ToBaseEntityCollection<SystemSetting, SystemSettingCollection>(-1)!.TotalRecordsCount);
        Assert.Empty(((SystemSetting[])null!).ToBaseEntityCollection<SystemSetting, SystemSettingCollection>(5)!);
        Assert.Null(Array.Empty<SystemSetting>().ToBaseEntityCollection<SystemSetting, SystemSettingCollection>(5, false));
    }

    [Fact]
    public void Denormalized_attributes_tell_their_mode_and_process_queries()
    {
        var field = new DenormalizedFieldAttribute("users", "email");
        const string query = "  id = {userId}   AND  role = 'admin' ";
        var byQuery = new DenormalizedFieldAttribute("users", new RestmeSimpleQuery(query, "name 'asc'"));

        Assert.True(field.IsFieldBased);
        Assert.False(field.IsQueryBased);
        Assert.Null(field.ProcessedQuery);
        Assert.True(byQuery.IsQueryBased);
        Assert.False(byQuery.IsFieldBased);
        // Runs of spaces collapse to one, the ends are trimmed, single quotes become double
        // quotes, and the {userId} placeholder is kept.
        Assert.Equal("id = {userId} AND role = \"admin\"", byQuery.ProcessedQuery);
        Assert.Equal("name \"asc\"", byQuery.ProcessedSort);
        // A table name alone is neither field-based nor query-based.
        Assert.False(new DenormalizedFieldAttribute("users").IsFieldBased);
        // A blank table name or a null query is rejected.
        Assert.Throws<ArgumentException>(() => new DenormalizedFieldAttribute(" "));
        Assert.Throws<ArgumentNullException>(() => new DenormalizedFieldAttribute("users", (RestmeSimpleQuery)null!));

        var byProperty = new DenormalizedCollectionAttribute("tags", "ProductId", "enabled = 'yes'", 3);
        // The escaped quote in o\'brien becomes a plain apostrophe inside the new double quotes.
        var collectionQuery = new DenormalizedCollectionAttribute("tags", query: "owner = 'o\\'brien'");
        Assert.True(byProperty.IsPropertyBased);
        Assert.Equal("enabled = \"yes\"", byProperty.ProcessedExtraQuery);
        Assert.Equal(3, byProperty.Limit);
        Assert.True(collectionQuery.IsQueryBased);
        Assert.False(collectionQuery.IsPropertyBased);
        Assert.Equal("owner = \"o'brien\"", collectionQuery.ProcessedQuery);
        // A blank query or a blank property name is rejected.
        Assert.Throws<ArgumentException>(() => new DenormalizedCollectionAttribute("tags", query: " "));
        Assert.Throws<ArgumentException>(() => new DenormalizedCollectionAttribute("tags", " ", "x = 1"));
    }
}
