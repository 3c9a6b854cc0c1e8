/*
 * Root of the form template that DataForm.FormIoTemplateConfig deserializes: title, display, type,
 * name, path and the component list.
 */
using System.Collections.Generic;

namespace TorroZo.Common.Forms.FormIo;

public class FormIoDTO
{
    public required string Title { get; set; }
    public required string Display { get; set; }
    public required string Type { get; set; }
    public required string Name { get; set; }
    public required string Path { get; set; }
    public required List<FormIoComponent> Components { get; set; }
}
