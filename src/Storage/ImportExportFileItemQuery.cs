/*
 * Filters for import/export files: owner account, an optional creation-date range, an optional
 * import flag and a class name.
 */
namespace TorroZo.Common.Storage;

public class ImportExportFileItemQuery : BaseQuery
{
    public long OwnerAccountId { get; set; }
    public DateTime? CreatedOnUtcFrom { get; set; }
    public DateTime? CreatedOnUtcTo { get; set; }
    public bool? IsImport { get; set; }
    public required string SystemDefinedFullClassName { get; set; }
}
