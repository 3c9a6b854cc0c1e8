/*
 * Carries a sales order creation request as a schedulable workflow job event.
 */
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Sales.Workflows;

public class CreateOrderJobEvent:WorkflowJobEvent
{
    public SalesOrderCreationRequest SalesOrderCreationRequest { get; set; }

}
