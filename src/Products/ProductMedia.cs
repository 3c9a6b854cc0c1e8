/*
 * Maps product media files to the product_media collection. Each row links a file item to a
 * product and variant, with sort order, name, extension, timestamps, access path and domain,
 * default and public flags, and both entity statuses. Id is read-only here and returns FileItemId,
 * so setting FileItemId changes Id. Because new hides the base member rather than overriding it,
 * code that holds the object as BaseEntity still reads the base Id.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Products;

[RestmeDbCollection("product_media")]
public class ProductMedia : BaseEntity
{
    /// <summary>
    /// Use File Id
    /// </summary>
    public new long Id { get => FileItemId; }

    /// <summary>
    /// Product -> FileItemId
    /// </summary>
    [DbColumn]
    public long FileItemId { get; set; }
    [DbColumn]
    public long ProductId { get; set; }
    [DbColumn]
    public long ProductVariantId { get; set; }
    [DbColumn]
    public int SortOrder { get; set; }
    [DbColumn]
    public required string Name { get; set; }
    [DbColumn]
    public required string MediaFileExtension { get; set; }
    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }
    [DbColumn]
    public DateTime LastTimeModifiedUtc { get; set; }
    [DbColumn]
    public required string DirectAccessPath { get; set; }
    [DbColumn]
    public required string DirectAccessDomain { get; set; }
    [DbColumn]
    public bool IsDefaultPicture { get; set; }
    [DbColumn]
    public bool IsPublic { get; set; }
    [DbColumn]
    public EntityStatus ProductStatus { get; set; }

    [DbColumn]
    public EntityStatus ProductVariantStatus { get; set; }
}

public class ProductMediaCollection : BaseEntityCollection<ProductMedia>
{
}
