/*
 * A named role with a normalized name and a concurrency stamp, whose ToString returns the name.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("roles")]
    public class TorroZoRole : BaseEntity
    {
        public TorroZoRole()
        {
        }

        public TorroZoRole(string name, string normalizedName = null, string concurrencyStamp = null,
            long userId = 0L)
        {
            Name = name;
            NormalizedName = normalizedName;
            // The field initialiser has already stored a new GUID string before this body runs, so
            // passing null keeps that stamp while any other value replaces it.
            ConcurrencyStamp = concurrencyStamp ?? ConcurrencyStamp;
        }

        [DbColumn] public string Name { get; set; }
        [DbColumn] public string NormalizedName { get; set; }
        [DbColumn] public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();

        public override string ToString()
        {
            return Name;
        }
    }
}
