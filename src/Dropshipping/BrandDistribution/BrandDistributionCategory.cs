/*
 * Declares BrandDistributionCategory, a class with no members or attributes.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Dropshipping.BrandDistribution;

public class BrandDistributionCategory
{
}
