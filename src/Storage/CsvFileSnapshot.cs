/*
 * Holds CSV header names, plus each record as an array of field strings.
 */
namespace TorroZo.Common.Storage;

public class CsvFileSnapshot
{
    public required List<string> Headers { get; set; }
    public required List<string[]> Records { get; set; }
}
