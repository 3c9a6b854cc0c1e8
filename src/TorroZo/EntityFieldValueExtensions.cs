/*
 * Creates and reads typed values of custom entity fields. GenerateMissingEntityFieldValues adds a
 * value for each field definition that has none and seeds it through AssignDefaultValue. By field
 * type, that method stores the field's default in the long-string, short-string or UTC date slot.
 * GetValueOrDefault reads through a field definition and falls back to the field's default.
 * GetValue reads a value alone and falls back to a default the caller supplies. The alias lookups
 * find a value by alias and pass it to GetValue. Every conversion goes through Convert.ChangeType.
 */
using TorroZo.Common.Entities;
using TorroZo.Common.Entities.Settings;

namespace TorroZo;

public static class EntityFieldValueExtensions {
  public static void GenerateMissingEntityFieldValues(this EntityFieldValueCollection? values,
                                                      EntityFieldCollection? fields) {
    // Only null inputs stop here, because Count >= 0 holds for any list. An empty fields list
    // simply adds nothing.
    if (!(values?.Count >= 0) || !(fields?.Count >= 0))
      return;
    // A field counts as missing when no value has an EntityFieldId equal to the field's LegacyId.
    // The query runs lazily and rescans values for each field.
    var missingFields = fields.Where(
      item => values.Count(v => v.EntityFieldId == item.LegacyId) == 0);
    // New values are buffered and appended only after the loop, so every missing-check sees the
    // original values. A LegacyId listed twice in fields therefore gets two new values.
    var newValues = new List<EntityFieldValue>();
    foreach (var field in missingFields) {
      var fieldValue = new EntityFieldValue {
        EntityFieldAlias    = field.Alias,
        EntityFieldGroupId  = field.FieldGroupId,
        EntityFieldGroupName=field.FieldGroupName,
        EntityFieldId       = field.LegacyId,
        EntityFieldName     = field.Name,
        EntityFieldSortOrder= field.SortOrder,
        EntityFieldType     = field.FieldType,
        ShortStringValue    = null,
        LongStringValue     = null,
      };
      AssignDefaultValue(fieldValue, field);
      newValues.Add(fieldValue);
    }

    values.AddRange(newValues);
  }

  public static void AssignDefaultValue(this EntityFieldValue? value, EntityField? field) {
    AssignDefaultValue(field, value);
  }

  /// <summary>
  /// Either argument being null makes this a no-op.
  /// </summary>
  static void AssignDefaultValue(EntityField? field, EntityFieldValue? value) {
    if (field is null || value is null)
      return;
    switch (field.FieldType) {
      case EntityFieldType.Unspecified:
      // Unspecified and unlisted types get no default, so both string slots stay null.
      default:
        break;
      case EntityFieldType.MultilineTextbox:
      case EntityFieldType.RichHTMLContent:
      case EntityFieldType.FileUpload:
      case EntityFieldType.CustomDisplay:
        value.LongStringValue = field.FieldDefaultValue;
        break;
      case EntityFieldType.Datepicker:
        value.DateTimeUtcValue = field.FieldDefaultValue.GetUtcDateTimeFromObjectValue();
        break;
      case EntityFieldType.Checkboxes:
      case EntityFieldType.ColorSquares:
      case EntityFieldType.Swatches:
      case EntityFieldType.DropdownList:
      case EntityFieldType.RadioList:
      case EntityFieldType.TextBox:
      case EntityFieldType.SingleCheckbox:
        value.ShortStringValue = field.FieldDefaultValue;
        break;
    }
  }

  public static T? GetValueOrDefault<T>(EntityField? field, EntityFieldValue? value = null) {
    if (field is not null) {
      // Falls back to the field default only when LongStringValue is null, not when it is empty.
      // With "" stored and a default of "x", the long-text branches return default(T), not "x".
      var longStringValue  = value?.LongStringValue ?? field.FieldDefaultValue;
      switch (field.FieldType) {
        case EntityFieldType.CustomDisplay:
          if (longStringValue.IsNotNullOrEmpty())
            return (T)Convert.ChangeType(longStringValue, typeof(T));
          break;
        case EntityFieldType.Datepicker: {
          // The stored date is used only if IsValidSqlDateTime accepts it; otherwise the field
          // default is parsed. For any T other than DateTime, default(T) is returned.
          if (typeof(T) == typeof(DateTime))
            return (T)Convert.ChangeType(value != null && value.DateTimeUtcValue.IsValidSqlDateTime()
              ? value.DateTimeUtcValue
              : field.FieldDefaultValue.GetUtcDateTimeFromObjectValue(), typeof(T));

          break;
        }
        case EntityFieldType.DropdownList:
        case EntityFieldType.RadioList:
        case EntityFieldType.Checkboxes:
        case EntityFieldType.TextBox:
        case EntityFieldType.SingleCheckbox:
        case EntityFieldType.ColorSquares:
        case EntityFieldType.Swatches:
          // These types return without checking for emptiness. The stored short text wins over the
          // field default.
          return (T)Convert.ChangeType(
            StringUtils.GetStringValueOrEmpty(value?.ShortStringValue ?? field.FieldDefaultValue), typeof(T));
        case EntityFieldType.FileUpload: {
          // The upload settings come from the field's ValueSettings JSON. When they are missing,
          // MaxUploadFiles > 1 evaluates false and the text path is taken.
          var settings = field.ValueSettings.JsonDeserialize<FileUploadFieldSettings>();
          if (longStringValue.IsNotNullOrEmpty()) {
            // With more than one upload allowed, an array target gets the comma-separated list,
            // e.g. "a.png,b.png" becomes two entries; other targets get the text.
            return settings?.MaxUploadFiles > 1 && typeof(T).IsArray
              ? (T)Convert.ChangeType(
                longStringValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), typeof(T))
              : (T)Convert.ChangeType(longStringValue, typeof(T));
          }

          break;
        }
        case EntityFieldType.MultilineTextbox or EntityFieldType.RichHTMLContent:
          if (longStringValue.IsNotNullOrEmpty())
            return (T)Convert.ChangeType(longStringValue, typeof(T));
          break;
        case EntityFieldType.Unspecified:
          return default;
      }
    }

    return default;
  }

  /// <summary>
  /// Uses no field definition. The caller's default is returned for a null value, an empty slot, or
  /// a type/T pairing with no branch.
  /// </summary>
  public static T? GetValue<T>(this EntityFieldValue value, T? defaultValueIfEmptyOrNull = default) {
    if (value is not null) {
      switch (value.EntityFieldType) {
        case EntityFieldType.Unspecified:
        default:
          break;
        case EntityFieldType.CustomDisplay:
          if (value.LongStringValue.IsNotNullOrEmpty()) {
            return (T)Convert.ChangeType(StringUtils.GetStringValueOrEmpty(value.LongStringValue), typeof(T));
          }

          break;
        case EntityFieldType.Datepicker: {
          // Unlike GetValueOrDefault, the stored date is returned without a validity check.
          if (typeof(T) == typeof(DateTime))
            return (T)Convert.ChangeType(value.DateTimeUtcValue, typeof(T));
          break;
        }
        case EntityFieldType.DropdownList:
        case EntityFieldType.RadioList:
        case EntityFieldType.Checkboxes:
        case EntityFieldType.TextBox:
        case EntityFieldType.SingleCheckbox:
        case EntityFieldType.ColorSquares:
        case EntityFieldType.Swatches: {
          if (value.ShortStringValue.IsNotNullOrEmpty()) {
            // For a T of string[], the comma-split array passes through unchanged.
            // RemoveEmptyEntries turns "red,,blue" into two entries.
            if (typeof(T).IsArray) {
              return (T)Convert.ChangeType(
                value.ShortStringValue.Split(
                  new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
                typeof(T));
            }

            // A bool target goes through GetBooleanValueFromObject instead of converting the raw
            // text directly.
            if (typeof(T) == typeof(bool))
              return (T)Convert.ChangeType(
                value.ShortStringValue.GetBooleanValueFromObject(), typeof(T));
            return (T)Convert.ChangeType(value.ShortStringValue, typeof(T));
          }

          break;
        }
        // When the stored text is empty, the guard fails and control reaches the default label,
        // which returns the caller's default.
        case EntityFieldType.FileUpload when value.LongStringValue.IsNotNullOrEmpty(): {
          if (typeof(T).IsArray)
            return (T)Convert.ChangeType(
              value.LongStringValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
              typeof(T));
          return (T)Convert.ChangeType(value.LongStringValue, typeof(T));
        }
        case EntityFieldType.MultilineTextbox or EntityFieldType.RichHTMLContent: {
          if (value.LongStringValue.IsNotNullOrEmpty()) {
            return (T)Convert.ChangeType(value.LongStringValue, typeof(T));
          }

          break;
        }
      }
    }

    return defaultValueIfEmptyOrNull;
  }

  public static string GetDisplayName(this EntityFieldValue? value) {
    // For a null value this test is false, and the call below returns string.Empty through
    // GetValue's null check.
    if (value?.Name.IsNotNullOrEmpty() ?? false)
      return value.Name;
    var val = value.GetValue<string>(string.Empty);
    return val.IsNotNullOrEmpty() ? val : string.Empty;
  }

  public static T? GetValueOrDefaultByAlias<T>(this EntityFieldValueCollection? values, string? alias,
                                               T? defaultValueIfEmptyOrNull = default) {
    // A null or empty collection, or a null or empty alias, returns the caller's default.
    if (!(values?.Count > 0) || !alias.IsNotNullOrEmpty())
      return defaultValueIfEmptyOrNull;
    // Aliases are compared ignoring case under the current culture, and only the first match is
    // used.
    var field = values.FirstOrDefault(item => string.Equals(item.EntityFieldAlias, alias, StringComparison.CurrentCultureIgnoreCase));
    if (field is not null && field.EntityFieldAlias.IsNotNullOrEmpty()) {
      return field.GetValue(defaultValueIfEmptyOrNull);
    }

    return defaultValueIfEmptyOrNull;
  }

  public static string? GetValueOrDefaultByAlias(this EntityFieldValueCollection? values, string? alias) {
    // A null collection yields null, and so does a missing alias.
    return values?.GetValueOrDefaultByAlias<string>(alias, null);
  }
}
