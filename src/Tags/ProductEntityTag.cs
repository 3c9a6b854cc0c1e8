/*
 * Maps a tag-to-product link to "Tags_Products" without Id or Status columns; SearchIndexId is
 * TagId alone, so TagId 7 gives "7" for every product.
 */
namespace TorroZo.Common.Tags;

[RestmeTable("Tags_Products", ExcludedColumns = new[] { "Id", "Status" })]
public class ProductEntityTag : BaseEntity, ITag
{
    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long TagId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long ProductId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public string Name { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public decimal Weight { get; set; }

    public override string SearchIndexId
    {
        get { return TagId.ToString(); }
    }
}
