
namespace TorroZo.Common.Products;

/// <summary>
/// Filter for product pictures. A value of 0 in an id field means no filter.
/// </summary>
public class ProductPictureSearchQuery : BaseQuery
{
    public long ProductId { get; set; }
    public long ProductVariantId { get; set; }

    /// <summary>
    /// Set to true to exclude the pictures that have been assigned along with the product variants to increase the performance
    /// of the search view as it still being used for certain specific purposes.
    /// Using the <code>IncludeOnlyVariantAssignedPictures</code> variable allows the platform to harmoniously move all the 
    /// product variant specific pictures without having any product associated picture issues.
    /// </summary>
    public bool ExcludeVariantAssignedPictures { get; set; }

    /// <summary>
    /// Set to true to exclude the pictures that have been associated with one or more product variants, and are still active.
    /// <br/> Default is false, so the normal behaviour of the platform is to include product variant pictures too. 
    /// </summary>
    public bool ExcludeInactiveProductPictures { get; set; }
    /// <summary>
    /// Read alongside ExcludeVariantAssignedPictures, as described in the comment above.
    /// </summary>
    public bool IncludeOnlyVariantAssignedPictures { get; set; }
    public long AssociatedFileItemId { get; set; }
}
