/*
 * Describes a file or directory with its content stream and length; Children allows a nested tree.
 */
namespace TorroZo.Common.Storage;

public class FileData
{
    public required string ContentType { get; set; }
    public required string FileName { get; set; }
    public long Length { get; set; }
    public required Stream Data { get; set; }
    public bool IsDirectory { get; set; }
    public required List<FileData> Children { get; set; }
}
