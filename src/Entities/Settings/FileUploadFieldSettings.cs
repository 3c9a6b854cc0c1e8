/*
 * Holds the limits for a file upload field: size in megabytes, file count, accepted types and
 * storage type.
 */
using TorroZo.Common.Storage;

namespace TorroZo.Common.Entities.Settings;

public class FileUploadFieldSettings
{
    public int MaxFileSizeInMb { get; set; }
    public int MaxUploadFiles { get; set; }
    public required string AcceptFileTypes { get; set; }

    public StorageType StorageType { get; set; }
}
