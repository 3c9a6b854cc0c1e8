/*
 * A FileItem read from vw_FileItems_ImportExportFiles, adding import/export timing, log, result,
 * class name and config columns.
 */
namespace TorroZo.Common.Storage;

[RestmeDbCollection("vw_FileItems_ImportExportFiles")]
public class ImportExportFileItem : FileItem
{
    [DbColumn] public bool IsImport { get; set; }

    [DbColumn] public DateTime StartedOnUtc { get; set; }

    [DbColumn] public DateTime EndedOnUtc { get; set; }

    [DbColumn] public required string LastExecutionLog { get; set; }

    [DbColumn] public ImportExportFileResult ExecutionResult { get; set; }

    [DbColumn] public required string ImportExportConfigJson { get; set; }

    [DbColumn] public required string SystemDefinedFullClassName { get; set; }

    /// <summary>
    /// Deserialized anew on each get, so modify the returned object and assign it back to update
    /// ImportExportConfigJson. Null stores null.
    /// </summary>
    public ImportExportConfig? ImportExportConfig
    {
        get => ImportExportConfigJson?.JsonDeserialize<ImportExportConfig>();
        set => ImportExportConfigJson = value?.JsonSerialize()!;
    }
}
