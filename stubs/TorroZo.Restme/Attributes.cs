// Stand-in for the maker's data framework (TorroZo.Restme), which can't be had: the table and column
// attributes and the column types, as the records in src/ write them.
using System.Runtime.CompilerServices;

namespace TorroZo.Restme.Attributes;

public enum RestmeDbColumnType
{
    None,
    Normal,
    NormalColumn = Normal,
    Typical = Normal,
    String,
    Text,
    TEXT = Text,
    Int,
    Long,
    Int64 = Long,
    BIGINT = Long,
    LongNonZero,
    Bit,
    Decimal,
    GeneralDateTime,
    Json,
    PrimaryKey,
    CompositePrimaryKey,
    ForeignKey,
    Foreignkey = ForeignKey,
    Relationship,
    Business_Entity_Identifier,
    Computed,
    ReadOnly,
    AdditionalFields
}

[AttributeUsage(AttributeTargets.Class)]
public class RestmeTableAttribute : Attribute
{
    public string TableName { get; }
    public string DefaultOrderByClauseInQuery { get; set; }
    public string[] ExcludedColumns { get; set; }
    public string[] ExcludedProperties { get; set; }

    public RestmeTableAttribute(string tableName)
    {
        TableName = tableName;
    }
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class RestmeDbColumnAttribute : Attribute
{
    public RestmeDbColumnType ColumnType { get; }
    public string FieldName { get; }
    public string ColumnName { get; set; }
    public string ColumnAlias { get; set; }
    public bool IsRestmeExcludedColumn { get; set; }
    public bool IsRestmePrimaryKey { get; set; }

    /// <summary>
    /// columnName, dbColumnName and dataField are the spellings of the stored column's name; without
    /// one the column takes the property's name.
    /// </summary>
    public RestmeDbColumnAttribute(RestmeDbColumnType columnType = RestmeDbColumnType.None, string columnName = null,
        string dbColumnName = null, string dataField = null, [CallerMemberName] string fieldName = null)
    {
        ColumnType = columnType;
        FieldName = fieldName;
        ColumnName = columnName ?? dbColumnName ?? dataField ?? fieldName;
    }
}

/// <summary>
/// Marks a record whose interface the framework's code generator writes; a marker only.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class GenerateInterfaceAttribute : Attribute
{
}
