/*
 * Describes one field of a form template: its input settings, label, key, default value, flags,
 * validation rules and display condition. A FormIoDTO holds a list of these, read from
 * DataForm.FormRenderTemplate.
 */
namespace TorroZo.Common.Forms.FormIo;

public class FormIoComponent
{
    public bool Input { get; set; }
    public bool TableView { get; set; }
    public required string InputType { get; set; }
    public required string InputMask { get; set; }
    public required string Label { get; set; }
    public required string Key { get; set; }
    public required string Placeholder { get; set; }
    public required string Prefix { get; set; }
    public required string Suffix { get; set; }
    public bool Multiple { get; set; }
    public required string DefaultValue { get; set; }
    public bool Protected { get; set; }
    public bool Unique { get; set; }
    public bool Persistent { get; set; }
    /// <summary>
    /// Validate and Conditional nest the rule and condition objects that are declared alongside.
    /// </summary>
    public required FormIoComponentValidator Validate { get; set; }
    public required FormIoComponentCondition Conditional { get; set; }
    public required string Type { get; set; }
    public required string[] Tags { get; set; }
    public bool LockKey { get; set; }
    public bool IsNew { get; set; }
}
