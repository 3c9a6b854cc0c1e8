/*
 * Defines the common base for stored records and a list type for returning them. A record carries
 * an object id, a numeric legacy id mapped to the "id" column, a status, and a search-index key
 * that falls back to the object id. GetDbColumnAttributes uses reflection to map each property
 * name to its DbColumn attribute. BaseEntityCollection<T> is a List<T> that also carries a total
 * record count and metadata for paged results.
 */
using System.Reflection;
using System.Runtime.Serialization;
using TorroZo.Common.Entities;
using TorroZo.Restme;

namespace TorroZo;

public class BaseEntity {
  [RestmeDbId(RestmeDbIdType.TorroZoObjectId)]
  public RestmeObjectId Id { get; set; }

  [DbColumn("id")] public virtual long LegacyId { get; set; }

  public EntityStatus Status { get; set; }

  [RestmeDbColumnIgnore] public int BaseSearchCount { get; set; } = default;

  [RestmeDbColumnIgnore] public Dictionary<string, object>? MetaData { get; set; } = default;

  protected string _searchIndexId;

  /// <summary>
  /// The record's key in the search index: the one set, else the object id.
  /// </summary>
  [RestmeDbColumnIgnore]
  public virtual string SearchIndexId {
    // If no key was set, or it was set to null or an empty string, the key is the object id's
    // text. Assigning an empty string therefore restores the fallback.
    get => _searchIndexId.IsNotNullOrEmpty() ? _searchIndexId : Id.ToString();
    set => _searchIndexId = value;
  }

  /// <summary>
  /// Both the Deleted and PermanentDeletion statuses count as deleted.
  /// </summary>
  [RestmeDbColumnIgnore]
  public bool IsDeleted => Status is EntityStatus.Deleted or EntityStatus.PermanentDeletion;

  public static Dictionary<string, DbColumnAttribute> GetDbColumnAttributes(Type type) {
    var attributes = new Dictionary<string, DbColumnAttribute>();
    // Passing inherit = true lets a property match when its DbColumn attribute sits on the base
    // declaration it overrides, such as LegacyId.
    var props      = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).Where(
      prop => Attribute.IsDefined(prop, typeof(DbColumnAttribute), true));
    var propertyInfos = props as PropertyInfo[] ?? props.ToArray();
    if (!propertyInfos.Any())
      return attributes;
    foreach (var prop in propertyInfos) {
      var dbColumn = (DbColumnAttribute)Attribute.GetCustomAttribute(prop, typeof(DbColumnAttribute), true);
      // When two public properties share a name, such as one hidden with new, the first one
      // returned keeps its attribute and later ones are skipped.
      if (dbColumn != null && !attributes.ContainsKey(prop.Name))
        attributes.Add(prop.Name, dbColumn);
    }

    return attributes;
  }
}

[DataContract]
public class BaseEntityCollection<T> : List<T>, IBaseEntityCollection where T : BaseEntity {
  [DataMember] public int TotalRecordsCount { get; set; } = 0;

  public Dictionary<string, object>? MetaData { get; set; }
  public bool SearchIndexAllowed => true;
  public string BaseEntityTypeName => typeof(T).Name;
}
