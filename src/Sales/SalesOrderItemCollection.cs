/*
 * Typed collection of SalesOrderItem entities; SalesOrder holds its line items in it.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Sales;

public class SalesOrderItemCollection: BaseEntityCollection<SalesOrderItem>
{
    public SalesOrderItemCollection()
    {
    }
}
