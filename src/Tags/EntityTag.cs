namespace TorroZo.Common.Tags;

/// <summary>
/// TagId is not a DbColumn; it reads and writes LegacyId.
/// </summary>
[RestmeDbCollection("tags")]
public class EntityTag : BaseEntity, ITag
{
    // Legacy id only
    public Int64 TagId
    {
        get => LegacyId;
        set => LegacyId = value;
    }

    [DbColumn]
    public required string Name { get; set; }

    /// <summary>
    /// Store the rating weight associated with the tag
    /// </summary>
    public decimal Weight { get; set; }
}

/// <summary>
/// A tag as it appears on an owning entity; it has no collection attribute.
/// </summary>
public class IndexedEntityTag : BaseEntity, ITag
{
    public EntityTagOwnerType OwnerType { get; set; }
    public Int64 OwnerEntityId { get; set; }
    public required string Name { get; set; }
    public Int64 TagId { get; set; }
    public decimal Weight { get; set; }
}
