/*
 * Maps a row of Products_PromoterCreatedProducts, which links an original product to a product
 * derived from it in one sales channel. SalesChannelId, OriginalProductId and DerivedProductId
 * together form the composite key. The inherited Status and Id columns are excluded, so rows are
 * identified only by that triple.
 */
namespace TorroZo.Common.Products;

[RestmeTable("Products_PromoterCreatedProducts",
             ExcludedColumns = new[] { "Status", "Id" })]
public class ProductPromoterCreatedProduct : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.CompositePrimaryKey,dataField: "SalesChannelId")]
    public long SalesChannelId { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.CompositePrimaryKey,dataField: "OriginalProductId")]
    public long OriginalProductId { get; set; }
    
    [RestmeDbColumn(RestmeDbColumnType.CompositePrimaryKey,dataField: "DerivedProductId")]
    public long DerivedProductId { get; set; }

    [RestmeDbColumn(dataField: "CreatedOnUtc")] 
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(dataField: "LastUpdatedOnUtc")]
    public DateTime LastUpdatedOnUtc { get; set; }
}

public class ProductPromoterCreatedProductCollection : BaseEntityCollection<ProductPromoterCreatedProduct>
{

}
