namespace TorroZo.Common.Entities;

/// <summary>
/// How a custom field is entered and shown, and so which value slot it is stored in.
/// </summary>
public enum EntityFieldType
{
    Unspecified = 0,
    TextBox = 10,
    MultilineTextbox = 20,
    RichHTMLContent = 30,
    DropdownList = 40,
    RadioList = 50,
    Checkboxes = 60,
    SingleCheckbox = 70,
    Datepicker = 80,
    ColorSquares = 90,
    Swatches = 100,
    FileUpload = 110,
    CustomDisplay = 120
}

/// <summary>
/// A custom field definition, with its group and the default value a new value takes.
/// </summary>
public class EntityField : BaseEntity
{
    [DbColumn] public string Name { get; set; }
    [DbColumn] public string Alias { get; set; }
    [DbColumn] public EntityFieldType FieldType { get; set; }
    [DbColumn] public string FieldDefaultValue { get; set; }

    /// <summary>
    /// JSON settings of the field type, for example FileUploadFieldSettings of a file upload.
    /// </summary>
    [DbColumn] public string ValueSettings { get; set; }
    [DbColumn] public long FieldGroupId { get; set; }
    [DbColumn] public string FieldGroupName { get; set; }
    [DbColumn] public int SortOrder { get; set; }
}

/// <summary>
/// A named group of custom fields.
/// </summary>
public class EntityFieldGroup : BaseEntity;

/// <summary>
/// The value of a custom field for one record, with a copy of the field's definition. Short text
/// holds single-line and list values, long text the multi-line, rich and file values.
/// </summary>
public class EntityFieldValue : BaseEntity
{
    [DbColumn] public string Name { get; set; }
    [DbColumn] public long EntityFieldId { get; set; }
    [DbColumn] public string EntityFieldName { get; set; }
    [DbColumn] public string EntityFieldAlias { get; set; }
    [DbColumn] public EntityFieldType EntityFieldType { get; set; }
    [DbColumn] public long EntityFieldGroupId { get; set; }
    [DbColumn] public string EntityFieldGroupName { get; set; }
    [DbColumn] public int EntityFieldSortOrder { get; set; }
    [DbColumn] public string ShortStringValue { get; set; }
    [DbColumn] public string LongStringValue { get; set; }
    [DbColumn] public DateTime DateTimeUtcValue { get; set; }
}
