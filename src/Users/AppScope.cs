/*
 * Maps one row of the AppScopes table. It holds a scope's name, its single and plural description
 * and display-name text, properties and resources, each stored as text. A new instance gets a
 * generated GUID concurrency token, and the default query order is given as Scope.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("AppScopes", DefaultOrderByClauseInQuery = "Scope")]
public class AppScope : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ConcurrencyToken")]
    public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Description")]
    public string Description { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Descriptions")]
    public string Descriptions { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "DisplayName")]
    public string DisplayName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "DisplayNames")]
    public string DisplayNames { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Properties")]
    public string Properties { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Resources")]
    public string Resources { get; set; }
}
