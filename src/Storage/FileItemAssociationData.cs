/*
 * File association data that adds a storage type, parent folder, subfolder path, feature-image
 * flag, extension names and an optional import/export config.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Storage;

public class FileItemAssociationData : BaseEntityAssociationData
{
    public StorageType StorageType { get; set; }
    public long ParentFileItemId { get; set; }
    public string SubFolderPath { get; set; }
    public bool IsSiteContentFeatureImage { get; set; }
    public ImportExportConfig? ImportExportConfig { get; set; }

    /// <summary>
    /// JSON view of ImportExportConfig. Each get serializes anew, and setting null clears the
    /// config.
    /// </summary>
    public string? ImportExportConfigJson
    {
        get => ImportExportConfig?.JsonSerialize();
        set => ImportExportConfig = value?.JsonDeserialize<ImportExportConfig>();
    }

    public string? FileExtensionNames { get; set; }
}
