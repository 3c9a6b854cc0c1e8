/*
 * Declares the typed collection type for DataFormRecord records.
 */
namespace TorroZo.Common.Forms;
public class DataFormRecordCollection : BaseEntityCollection<DataFormRecord>
{
}
