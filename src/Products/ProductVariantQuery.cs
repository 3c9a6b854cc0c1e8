
/*
 * Variant search filters: product ID, account ID and a barcode-or-SKU string.
 */
namespace TorroZo.Common.Products;

public class ProductVariantQuery : BaseQuery
{
    public long ProductId { get; set; }
    public string? BarcodeOrSku { get; set; }

    public long AccountId { get; set; }
}
