/*
 * Progress states for a piece of work, where NotStarted is 0 and so is the default.
 */
namespace TorroZo
{
    public enum GeneralProgress
    {
        NotStarted = 0,
        InProgress = 10,
        Completed = 20,
        WaitingForSomeoneElse = 30,
    }
}
