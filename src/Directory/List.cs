/*
 * Defines a stored list record, mapped to the Lists collection, that ties an account, a contact
 * and an assigned user to a list type, a description, and creation and update times, plus an empty
 * collection type.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Directory;

[RestmeDbCollection("Lists")]
public class SimpleList : BaseEntity
{
    [DbColumn] public long AccountId { get; set; }
    [DbColumn] public long ContactId { get; set; }
    [DbColumn] public long AssignedToUserId { get; set; }
    [DbColumn] public SimpleListType ListType { get; set; }
    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    [DbColumn] public DateTime UpdatedOnUtc { get; set; }
    [DbColumn] public required string Description { get; set; }
}

public class SimpleListCollection : BaseEntityCollection<SimpleList>
{
}
