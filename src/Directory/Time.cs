namespace TorroZo.Common.Directory;

/// <summary>
/// Has no DbColumn attributes, so StartOn and EndOn are not marked as stored columns.
/// </summary>
public class TimePeriod : BaseEntity
{
    public DateTime StartOn { get; set; }
    public DateTime EndOn { get; set; }
}

public class TimePeriodCollection : BaseEntityCollection<TimePeriod>
{
}

/// <summary>
/// The unit a recurrence or subscription repeats by; None (0) means no period is set.
/// </summary>
public enum RecurringCyclePeriod
{
    None = 0,
    Day = 10,
    Week = 20,
    Month = 30,
    Year = 40
}
