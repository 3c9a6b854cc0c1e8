/*
 * Copies a sequence into a new collection of type TC. Null or empty input yields an empty
 * collection or null, depending on the flag.
 */
namespace TorroZo;

public static class BaseEntityCollectionHelpers {
  public static TC? ToBaseEntityCollection<T, TC>(this IEnumerable<T> data, int totalRecordCount,
    bool returnEmptyCollectionIfNullOrNoRecords = true) where T : BaseEntity where TC : BaseEntityCollection<T>,
    new() {
    var collection = new TC();
    var records = data == null ? null : data.ToList();

    if (!(records?.Count > 0))
      return returnEmptyCollectionIfNullOrNoRecords ? collection : null;
    collection.AddRange(records);

    // A zero or negative count leaves TotalRecordsCount at its initial 0.
    if (totalRecordCount > 0) {
      collection.TotalRecordsCount = totalRecordCount;
    }

    return collection;
  }
}
