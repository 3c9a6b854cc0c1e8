/*
 * Declares an empty product class with no members or database mapping.
 */
namespace TorroZo.Common.Products.Legacy;

public class LegacyProduct
{
    
}
