/*
 * Stores the recurrence settings for one event, keyed by EventId. The custom day and month choices
 * are kept as a JSON string in CustomPeriodConfigJson.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection("Business_Events_Recurring")]
public class BusinessEventRecurringConfig : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public RecurringCyclePeriod PeriodType { get; set; }

    [DbColumn]
    public int PeriodInterval { get; set; }

    [DbColumn]
    public required string CustomPeriodConfigJson { get; set; }

    /// <summary>
    /// Reading this deserializes the stored JSON. Changes to the returned object reach
    /// CustomPeriodConfigJson only when it is assigned back, and assigning null clears it.
    /// </summary>
    public BusinessEventRecurringConfigCustomSetting? CustomPeriodConfig
    {
        get => CustomPeriodConfigJson?.JsonDeserialize<BusinessEventRecurringConfigCustomSetting>();
        set
        {
            CustomPeriodConfigJson = value is not null
                ? ObjectUtils.JsonSerialize(value)
                : null;
        }
    }
    
}

/// <summary>
/// BusinessEvent.HasValidEventAssociation checks these arrays only while CustomSettingApplied is
/// true.
/// </summary>
public class BusinessEventRecurringConfigCustomSetting
{
    public required int[] OnMonthsOfYear { get; set; }
    public required int[] OnDaysOfMonth { get; set; }
    public required int[] OnDaysOfWeek { get; set; }
    
    public bool CustomSettingApplied { get; set; }
}

public class BusinessEventRecurringConfigCollection
    : BaseEntityCollection<BusinessEventRecurringConfig>
{
}
