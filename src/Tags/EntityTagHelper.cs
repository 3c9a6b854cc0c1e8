/*
 * Converts between the owner-neutral IndexedEntityTag and eight owner-specific tag types, in both
 * directions. Each conversion serializes to JSON and deserializes into the target type, so
 * properties with matching names carry over. The owner id then moves between OwnerEntityId and the
 * type's own id property, such as ProductId or TaskId.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Tags;

public static class EntityTagHelper
{
    /// <summary>
    /// Picks the id property from tag.OwnerType alone, so T must be the tag type for that owner.
    /// For example, OwnerType Task with OwnerEntityId 42 gives a TaskEntityTag whose TaskId is 42.
    /// </summary>
    public static T ToEntityTag<T>(this IndexedEntityTag tag) where T : BaseEntity, ITag
    {
        // The round trip copies only same-named properties, so the owner id has to be set
        // separately by the switch.
        var retObj = tag.JsonSerialize().JsonDeserialize<T>()!;

        switch (tag.OwnerType)
        {
            case EntityTagOwnerType.Lead:
                retObj.SetPropertyValue(nameof(LeadEntityTag.LeadId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.Product:
                retObj.SetPropertyValue(nameof(ProductTag.ProductId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.Project:
                retObj.SetPropertyValue(nameof(ProjectEntityTag.ProjectId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.Task:
                retObj.SetPropertyValue(nameof(TaskEntityTag.TaskId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.SiteContent:
                retObj.SetPropertyValue(nameof(SiteContentEntityTag.SiteContentId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.SiteProduct:
                retObj.SetPropertyValue(nameof(SiteProductEntityTag.SiteProductId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.Target:
                retObj.SetPropertyValue(nameof(TargetEntityTag.TargetId), tag.OwnerEntityId);
                break;
            case EntityTagOwnerType.Customer:
                retObj.SetPropertyValue(nameof(CustomerEntityTag.CustomerId), tag.OwnerEntityId);
                break;
            // Any OwnerType not listed here throws.
            default:
                throw new ArgumentOutOfRangeException();
        }

        return retObj;
    }

    /// <summary>
    /// Copies the shared fields, then sets the owner pair. For example, ProductId 9 becomes
    /// OwnerType Product with OwnerEntityId 9.
    /// </summary>
    public static IndexedEntityTag ToIndexedEntityTag(this ProductTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Product;
        retObj.OwnerEntityId = tag.ProductId;
        return retObj;
    }

    /// <summary>
    /// Same pattern: the owner type is SiteProduct and the id comes from SiteProductId.
    /// </summary>
    public static IndexedEntityTag ToIndexedEntityTag(this SiteProductEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.SiteProduct;
        retObj.OwnerEntityId = tag.SiteProductId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this CustomerEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Customer;
        retObj.OwnerEntityId = tag.CustomerId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this LeadEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Lead;
        retObj.OwnerEntityId = tag.LeadId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this ProjectEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Project;
        retObj.OwnerEntityId = tag.ProjectId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this SiteContentEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.SiteContent;
        retObj.OwnerEntityId = tag.SiteContentId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this TaskEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Task;
        retObj.OwnerEntityId = tag.TaskId;
        return retObj;
    }

    public static IndexedEntityTag ToIndexedEntityTag(this TargetEntityTag tag)
    {
        var retObj = tag.JsonSerialize().JsonDeserialize<IndexedEntityTag>()!;
        retObj.OwnerType = EntityTagOwnerType.Target;
        retObj.OwnerEntityId = tag.TargetId;
        return retObj;
    }
}
