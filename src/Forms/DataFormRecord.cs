/*
 * Stores one entry for a form, mapped to DataForms_Records, with its data as a JSON string and the
 * form owner's account id.
 */
using System;
using System.Dynamic;

using Newtonsoft.Json;

using TorroZo.Restme;

#pragma warning disable CS8618
namespace TorroZo.Common.Forms;

[RestmeDbCollection("DataForms_Records")]
public class DataFormRecord : BaseEntity
{
    [DbColumn]
    public long FormId { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public required string FormJsonData { get; set; }

    [DbColumn]
    public long FormOwnerAccountId { get; set; }
}
