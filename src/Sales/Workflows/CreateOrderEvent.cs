using TorroZo.Common.Workflows;

namespace TorroZo.Common.Sales.Workflows;

/// <summary>
/// Workflow event created when a new order is submitted.
/// Carries the order creation request.
/// </summary>
public class CreateOrderEvent: WorkflowJobEvent
{
    /// <summary>Fully populated creation request from the checkout / cart session.</summary>
    public required SalesOrderCreationRequest SalesOrderCreationRequest { get; set; }
}
