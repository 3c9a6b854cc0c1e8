using System;

namespace TorroZo.Common.Dropshipping;

[Flags]
public enum DropshipProvider
{
    /// <summary>
    /// TorroZo is 0, so it is the default provider.
    /// </summary>
    TorroZo,
    TorroZoSupplier = 10,
    BigBuyEu = 20,
    BrandDistribution = 21,
}
