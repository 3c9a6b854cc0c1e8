/*
 * Lifecycle states for an entity, where Unknown is 0 and so is the default value.
 */
namespace TorroZo
{
    public enum EntityStatus
    {
        Unknown = 0,
        Active = 10,
        Deleted = 20,
        Disabled = 30,
        PendingOperation = 80,
        PermanentDeletion = 90
    }
}
