/*
 * Holds the criteria for looking up business events: an owner account, an optional type, status,
 * completion flag and start-date bounds, and linked-record ids in AssociationData.
 */
using System;

namespace TorroZo.Common.Directory;

public class BusinessEventQuery : BaseQuery
{
    public long OwnerAccountId { get; set; }

    public BusinessEventType? EventType { get; set; }

    public BusinessEventFreeBusyStatus? FreeBusyStatus { get; set; }

    public bool? IsCompleted { get; set; }

    public DateTime? StartOnUtcFrom { get; set; }

    public DateTime? StartOnUtcTo { get; set; }

    public required BaseEntityAssociationData AssociationData { get; set; }
}
