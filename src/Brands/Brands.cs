/*
 * Defines the stored brand record, owned by an account through AccountId, with an optional
 * manufacturer id, description and logo file id, a required logo domain and path, and a creation
 * time, plus an empty collection type.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Brands;

[RestmeDbCollection("brands")]
public class Brand : BaseEntity
{
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public long AccountId { get; set; }

    /// <summary>
    /// Nullable, so a brand can exist with no manufacturer id at all instead of using 0.
    /// </summary>
    [DbColumn] public long? ManufacturerId { get; set; }

    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    [DbColumn] public string? Description { get; set; }
    [DbColumn] public long? LogoFileItemId { get; set; }
    [DbColumn] public required string LogoDirectAccessDomain { get; set; }
    [DbColumn] public required string LogoDirectAccessPath { get; set; }
}

public class BrandCollection : BaseEntityCollection<Brand>;
