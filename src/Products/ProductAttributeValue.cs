/*
 * Maps attribute values to the product_attribute_values collection, tagging each with its product
 * and variant IDs and both statuses, and builds string keys from those IDs.
 */
using TorroZo.Common.Entities;
using TorroZo.Restme;

namespace TorroZo.Common.Products;

[RestmeDbCollection("product_attribute_values")]
public class ProductAttributeValue : EntityFieldValue
{
    [DbColumn]
    public long ProductVariantId { get; set; }
    [DbColumn]
    public long ProductId { get; set; }
    [DbColumn]
    public EntityStatus ProductStatus { get; set; }
    [DbColumn]
    public EntityStatus ProductVariantStatus { get; set; }
}

public class ProductAttributeValueCollection : BaseEntityCollection<ProductAttributeValue>
{
    /// <summary>
    /// Joins both IDs into one string: productId 42 with the default variantId 0 gives p_42_v_0,
    /// and variantId 7 gives p_42_v_7.
    /// </summary>
    public static string GetProductAttributeValuesByProduct(long productId, long variantId = 0)
    {
        return $"p_{productId}_v_{variantId}";
    }
}
