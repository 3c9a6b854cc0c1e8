/*
 * Holds a component's validation rules: a required flag, length bounds, a pattern and a custom
 * rule.
 */
namespace TorroZo.Common.Forms.FormIo;

public class FormIoComponentValidator
{
    public bool Required { get; set; }
    public int MinLength { get; set; }
    public int MaxLength { get; set; }
    public required string Pattern { get; set; }
    public required string Custom { get; set; }
    public bool CustomPrivate { get; set; }
}
