/*
 * Declares enums for business event kinds, free/busy calendar status, activity progress and list
 * types; BusinessEventFreeBusyStatus runs 0 to 5 consecutively while the others step by ten.
 */
namespace TorroZo.Common.Directory;

public enum BusinessEventType
{
    TodoTask = 0,
    CalendarEvent = 10,
    Note = 20
}

public enum BusinessEventFreeBusyStatus
{
    Free = 0,
    Tentative = 1,
    Busy = 2,
    OutOfOffice = 3,
    WorkingElsewhere = 4,
    NoData = 5
}

public enum ActivityStatus
{
    NotStarted = 0,
    InProgress = 10,
    Paused = 20,
    Stopped = 30,
    Completed = 40
}

public enum SimpleListType
{
    General = 0,
    TargetList = 10,
}
