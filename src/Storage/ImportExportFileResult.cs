/*
 * Declares outcomes of an import or export job; 20 and 21 both mean completed, 21 with errors or
 * warnings.
 */
namespace TorroZo.Common.Storage;

public enum ImportExportFileResult
{
    Pending,
    InProgress = 10,
    Completed = 20,
    CompletedWithErrorOrWarning = 21,
    Error = 90
}
