/*
 * Maps one row of the Roles table, holding a role's name, normalized name and concurrency stamp.
 * Rows are ordered by Name descending by default, and ToString returns the name.
 */
using System;

namespace TorroZo.Common.Users
{
    [RestmeTable("Roles", DefaultOrderByClauseInQuery = "Name desc")]
    public class TorroZoRole : BaseEntity
    {
        public TorroZoRole()
        {
        }

        /// <summary>
        /// userId is accepted but never stored. A null concurrencyStamp keeps the generated default.
        /// </summary>
        public TorroZoRole(string name, string normalizedName = null, string concurrencyStamp = null, long userId = 0)
        {
            Name = name;
            // NormalizedName is stored exactly as given; nothing derives it from name, so it stays
            // null when omitted.
            NormalizedName = normalizedName;
            // Property initializers run before this body, so ConcurrencyStamp on the right already
            // holds the generated GUID string.
            ConcurrencyStamp = concurrencyStamp ?? ConcurrencyStamp;
        }

        [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Name")]
        public string Name { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "NormalizedName")]
        public string NormalizedName { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "ConcurrencyStamp")]
        public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();

        public override string ToString()
        {
            return Name;
        }
    }
}
