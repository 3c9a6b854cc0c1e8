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
