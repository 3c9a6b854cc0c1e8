namespace TorroZo.Common.Users
{
    /// <summary>
    /// Typed list of users.
    /// </summary>
    [GenerateInterface]
    public class TorroZoUserCollection : BaseEntityCollection<TorroZoUser>
    {
    }
}
