using TorroZo.Restme;
using TorroZo.Restme.EntityMapping;

namespace TorroZo.Common.Dropshipping.BrandDistribution;

/// <summary>
/// Has no members.
/// </summary>
public class BrandDistributionCategory
{
}
