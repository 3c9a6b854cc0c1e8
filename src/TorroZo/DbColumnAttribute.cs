/*
 * Attaches column-mapping metadata to a property or field: a stored field name, ignore and
 * required flags, a default value and Restme type hints, each settable by name.
 */
using System;
using TorroZo.Restme;

namespace TorroZo;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class DbColumnAttribute : Attribute
{
    public string     FieldName    { get; set; }
    public bool       Ignore       { get; set; }
    public bool       Required     { get; set; }
    public object     DefaultValue { get; set; }
    public RestmeDbType FieldType    { get; set; }
    public RestmeDbColumnType ColumnType { get; set; }

    public DbColumnAttribute()
    {
    }

    public DbColumnAttribute(string fieldName)
    {
        FieldName = fieldName;
    }
}
