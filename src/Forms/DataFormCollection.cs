/*
 * Declares the typed collection type for DataForm records.
 */
namespace TorroZo.Common.Forms;

public class DataFormCollection : BaseEntityCollection<DataForm>
{
}
