/*
 * Maps ProductBom entries to the Products_Bom collection. Each entry links a build product and
 * variant to an asset definition with a decimal stock quantity.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Products;

[RestmeDbCollection("Products_Bom")]
public class ProductBom : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }

    /// <summary>
    /// product associated when building bom
    /// </summary>
    [DbColumn]
    public long BuildProductId { get; set; }

    [DbColumn]
    public long BuildProductVariantId { get; set; }

    [DbColumn]
    public long AssetDefinitionId { get; set; }

    [DbColumn]
    public decimal StockQuantity { get; set; }

    #region navigations

    /// <summary>
    /// Fields from here to the region end hold the names of the build product, the asset definition
    /// and its linked product. They sit beside the IDs so they can be read without extra lookups.
    /// </summary>
    [DbColumn]
    public required string BuildProductName { get; set; }

    [DbColumn]
    public required string AssetDefinitionName { get; set; }

    [DbColumn]
    public long AssetDefinitionLinkedProductId { get; set; }

    [DbColumn]
    public required string AssetDefinitionLinkedProductName { get; set; }

    #endregion
}

public class ProductBomCollection : BaseEntityCollection<ProductBom>
{
}
