/*
 * Maps product categories to product_categories and adds nothing to the inherited Category fields.
 */
using TorroZo.Restme;
using TorroZo.Common.Directory;

namespace TorroZo.Common.Products;

[RestmeDbCollection("product_categories")]
public class ProductCategory : Category
{
    
}

public class ProductCategoryCollection : BaseEntityCollection<ProductCategory>
{
}
