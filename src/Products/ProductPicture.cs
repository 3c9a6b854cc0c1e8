
/*
 * Maps a row of the vw_ProductPictures view to a picture belonging to a product and variant, keyed
 * by FileItemId. The inherited Id column is excluded and Id is redirected to FileItemId, and every
 * other column is marked ReadOnly. ProductBase.DefaultPicture chooses among these by
 * IsDefaultPicture and SortOrder.
 */
namespace TorroZo.Common.Products;

[RestmeTable("vw_ProductPictures",
             ExcludedColumns = new[] { "Id" })]
public class ProductPicture : BaseEntity
{
    // Hides rather than overrides the base Id, so code holding a BaseEntity reference still sees
    // the base value, not FileItemId.
    public new long Id => FileItemId;

    [RestmeDbColumn(RestmeDbColumnType.PrimaryKey, dataField: "FileItemId")]
    public long FileItemId { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField:"ProductId")]
    public long ProductId { get; set; }
 
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField:"ProductVariantId")]
    public long ProductVariantId { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "SortOrder")]
    public int SortOrder { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "IsDefaultPicture")]
    public bool IsDefaultPicture { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "Name")]
    public string Name { get; set; } = default!;
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "LastTimeModifiedUtc")]
    public DateTime LastTimeModifiedUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "AccountId")]
    public long AccountId { get; set; }
 
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "DirectAccessPath")]
    public string? DirectAccessPath { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "DirectAccessDomain")]
    public string? DirectAccessDomain { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "IsPublic")]
    public bool IsPublic { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductVariantName")]
    public string ProductVariantName { get; set; } = default!;
    
    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductStatus")]
    public EntityStatus ProductStatus { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.ReadOnly, dataField: "ProductVariantStatus")]
    public EntityStatus ProductVariantStatus { get; set; }

    // Uses the stored search index id when one is set; otherwise falls back to FileItemId as text,
    // so 42 gives "42".
    public override string SearchIndexId => _searchIndexId.IsNotNullOrEmpty()
                                                ?  _searchIndexId
                                                :  Id.ToString();
}

/// <summary>
/// Collection type for pictures, used by ProductBase.Pictures.
/// </summary>
public class ProductPictureCollection : BaseEntityCollection<ProductPicture>
{

}
