/*
 * Defines a stored record, mapped to AssetDefinitions, that ties a named asset to an account, a
 * product and variant, and a stock measurement.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection("AssetDefinitions")]
public class AssetDefinition : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public long LinkedProductId { get; set; }

    [DbColumn]
    public long LinkedProductVariantId { get; set; }

    [DbColumn]
    public long StockMeasurementId { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }
}
