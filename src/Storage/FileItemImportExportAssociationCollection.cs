/*
 * Typed collection of FileItemImportExportAssociation entities, with no members of its own.
 */
namespace TorroZo.Common.Storage;

public class FileItemImportExportAssociationCollection: BaseEntityCollection<FileItemImportExportAssociation>
{
}
