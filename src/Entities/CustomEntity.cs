/*
 * Defines a custom entity record for an account, mapped to Entities_CustomEntities, with a name,
 * alias, type and timestamps.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Entities;

[RestmeDbCollection("Entities_CustomEntities")]
public class CustomEntity : BaseEntity
{
    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public required string Alias { get; set; }

    [DbColumn]
    public CustomEntityType CustomEntityType { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public DateTime UpdatedOnUtc { get; set; }

    /// <summary>
    /// OwnerId lacks DbColumn, unlike every other member here.
    /// </summary>
    public long OwnerId { get; set; }
}
