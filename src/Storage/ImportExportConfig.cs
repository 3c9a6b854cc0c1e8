/*
 * Import/export settings: a class name, CSV header pairs, entity association pairs and a snapshot
 * record count.
 */
namespace TorroZo.Common.Storage;

public class ImportExportConfig
{
    public required string SystemDefinedFullClassName { get; set; }

    public required List<KeyValuePair<string, string>> CsvHeaderMappers { get; set; }

    public required List<KeyValuePair<string, long>> EntityAssociations { get; set; }

    public int SnapshotRecordCount { get; set; }
}
