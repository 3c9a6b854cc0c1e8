/*
 * Defines a business event mapped to Business_Events, with its timing, completion, recurrence
 * text, owner, and the ids and names of linked records, plus a typed collection of events.
 * HasValidEventAssociation takes the separately stored recurrence config as an optional argument,
 * so a recurring event fails the check unless its config is passed in.
 */
using System;
using System.Linq;

using TorroZo.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection("Business_Events")]
public class BusinessEvent : BaseEntity
{
    #region Persistence Variables

    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public BusinessEventType EventType { get; set; }

    [DbColumn]
    public GeneralPriority Priority { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public DateTime StartOnUtc { get; set; }

    [DbColumn]
    public DateTime EndOnUtc { get; set; }

    [DbColumn]
    public DateTime RemindOnUtc { get; set; }

    [DbColumn]
    public bool IsCompleted { get; set; }

    [DbColumn]
    public BusinessEventFreeBusyStatus FreeBusyStatus { get; set; }

    [DbColumn]
    public required string EventLocation { get; set; }

    [DbColumn]
    public required string Description { get; set; }

    [DbColumn]
    public bool IsMeeting { get; set; }

    [DbColumn]
    public bool IsPrivate { get; set; }

    [DbColumn]
    public bool IsAllDay { get; set; }

    [DbColumn]
    public required string RecurrenceRule { get; set; }

    [DbColumn]
    public int Duration { get; set; }

    [DbColumn]
    public required string Exceptions { get; set; }

    [DbColumn]
    public bool IsRecurring { get; set; }

    [DbColumn]
    public long ExceptionOfRecurringEventId { get; set; }

    [DbColumn]
    public long AssignedToUserId { get; set; }

    [DbColumn]
    public long CreatedByUserId { get; set; }

    [DbColumn]
    public long OwnerAccountId { get; set; }

    [DbColumn]
    public long AssociatedCampaignId { get; set; }
    
    [DbColumn]
    public required string AssociatedCampaignName { get; set; }

    [DbColumn]
    public long AssociatedTargetId { get; set; }
    
    [DbColumn]
    public required string AssociatedTargetName { get; set; }

    [DbColumn]
    public long AssociatedLeadId { get; set; }
    
    [DbColumn]
    public required string AssociatedLeadName { get; set; }

    [DbColumn]
    public long AssociatedOpportunityId { get; set; }

    [DbColumn]
    public required string AssociatedOpportunityName { get; set; }

    [DbColumn]
    public long AssociatedOrderId { get; set; }

    [DbColumn]
    public long AssociatedQuoteId { get; set; }

    [DbColumn]
    public long AssociatedCustomerId { get; set; }
    
    [DbColumn]
    public required string AssociatedCustomerName { get; set; }

    [DbColumn]
    public long AssociatedContactId { get; set; }
    
    [DbColumn]
    public required string AssociatedContactFirstName { get; set; }

    [DbColumn]
    public required string AssociatedContactLastName { get; set; }

    [DbColumn]
    public long AssociatedPaymentTransactionId { get; set; }
    #endregion

    public bool HasValidEventAssociation(BusinessEventRecurringConfig? config = null)
    {
        // An OwnerAccountId of zero or less fails first, whatever else is set.
        if (OwnerAccountId <= 0)
            return false;

        // An event left at the default EventType is judged on Name alone: a null or empty Name
        // fails, and neither the start date nor the recurrence is checked.
        if (EventType == default)
            return Name?.IsNotNullOrEmpty() == true;

        // Otherwise StartOnUtc must pass the SQL date range check, and for a non-recurring event
        // that alone is the result.
        var result = DateTimeUtils.IsValidSqlDateTime(StartOnUtc);
        if (IsRecurring)
        {
            // A recurring event fails if its start is invalid, if no config is given, or if
            // PeriodInterval is zero or less.
            if (!result || config is not { PeriodInterval: > 0 })
                return false;

            if (config.PeriodType == default)
                return false;

            result = result && config.PeriodInterval > 0;

            // CustomPeriodConfig deserializes JSON on each read, so it is read once into a local
            // and reused.
            var customSetting = config.CustomPeriodConfig;
            if (customSetting?.CustomSettingApplied == true)
            {
                // With custom settings applied, at least one array must be non-empty, and null and
                // empty arrays count alike.
                result = result && (customSetting.OnDaysOfMonth?.Length > 0
                                    || customSetting.OnDaysOfWeek?.Length > 0
                                    || customSetting.OnMonthsOfYear?.Length > 0);

                // Each non-empty array is range checked: days of month 1 to 31, weekdays 1 to 7,
                // months 1 to 12. For example, OnDaysOfWeek [1, 5] passes and [0, 5] fails, while
                // day 31 passes for any month.
                if (customSetting.OnDaysOfMonth?.Length > 0)
                    result = result && customSetting.OnDaysOfMonth.All(d => d > 0 && d <= 31);

                if (customSetting.OnDaysOfWeek?.Length > 0)
                    result = result && customSetting.OnDaysOfWeek.All(w => w > 0 && w <= 7);

                if (customSetting.OnMonthsOfYear?.Length > 0)
                    result = result && customSetting.OnMonthsOfYear.All(m => m > 0 && m <= 12);

                if (!result)
                    return false;
            }
        }

        return result;
    }
}

public class BusinessEventCollection : BaseEntityCollection<BusinessEvent>
{
}
