/*
 * Typed collection of SalesOrder entities built on BaseEntityCollection.
 */
using TorroZo.Common.Restme;
using TorroZo.Common.Sales;

namespace TorroZo.Common.Sales
{
    public class SalesOrderCollection : BaseEntityCollection<SalesOrder>
    {
    }
}
