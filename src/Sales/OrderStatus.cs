/*
 * Declares order lifecycle states, with Open as the zero default.
 */
namespace TorroZo.Common.Sales;

public enum OrderStatus
{
    Open,
    Approved = 10,
    Processing = 20,
    Cancelled = 30,
    Completed = 40

}
