/*
 * Typed collection of ImportExportFileItem entities, with no members of its own.
 */
namespace TorroZo.Common.Storage;

public class ImportExportFileItemCollection : BaseEntityCollection<ImportExportFileItem>
{
}
