/*
 * Holds a component's display condition as three strings: Show, When and Eq.
 */
namespace TorroZo.Common.Forms.FormIo;

public class FormIoComponentCondition
{
    public required string Show { get; set; }
    public required string When { get; set; }
    public required string Eq { get; set; }
}
