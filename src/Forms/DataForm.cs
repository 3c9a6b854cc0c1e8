/*
 * Defines an account's form, mapped to DataForms, which stores its render template as a string
 * along with record counters. FormIoTemplateConfig parses that template into a FormIoDTO.
 */
using System;
using TorroZo.Common.Forms.FormIo;
using TorroZo.Restme;

namespace TorroZo.Common.Forms;

[RestmeDbCollection("DataForms")]
public class DataForm : BaseEntity
{
    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public required string FormRenderTemplate { get; set; }

    [DbColumn]
    public bool IsPrivate { get; set; }

    [DbColumn]
    public long TotalRecords { get; set; }

    [DbColumn]
    public long TotalNewRecords { get; set; }

    [DbColumn]
    public long TotalArchivedRecords { get; set; }

    #region Variable Members

    /// <summary>
    /// This is not a column. It parses FormRenderTemplate on every read, and a null template gives
    /// null.
    /// </summary>
    public FormIoDTO? FormIoTemplateConfig
        => FormRenderTemplate?.JsonDeserialize<FormIoDTO>();

    #endregion
}
