/*
 * Import or export run record for a file item, holding start and end times, log, result and class
 * name. The config is stored as JSON text.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Storage;

[RestmeDbCollection("FileItems_ImportExport")]
public class FileItemImportExportAssociation : BaseEntity
{
    [DbColumn] public long FileItemId { get; set; }

    [DbColumn] public bool IsImport { get; set; }

    [DbColumn] public DateTime StartedOnUtc { get; set; }

    [DbColumn] public DateTime EndedOnUtc { get; set; }

    [DbColumn] public required string ImportExportConfigJson { get; set; }
    /// <summary>
    /// Parsed from ImportExportConfigJson on every get, so edits to the returned object change
    /// nothing until it is assigned back. Assigning null writes null into ImportExportConfigJson.
    /// </summary>
    public ImportExportConfig? ImportExportConfig
    {
        get => ImportExportConfigJson?.JsonDeserialize<ImportExportConfig>();
        set => ImportExportConfigJson = value?.JsonSerialize()!;
    }

    [DbColumn] public required string LastExecutionLog { get; set; }

    [DbColumn] public ImportExportFileResult ExecutionResult { get; set; }

    [DbColumn] public required string SystemDefinedFullClassName { get; set; }
}
