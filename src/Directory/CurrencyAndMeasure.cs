using TorroZo.Common.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection(DbSchema.Currencies.Name)]
public class Currency : BaseEntity
{
    [DbColumn] public string Name { get; set; }
    [DbColumn(DbSchema.Currencies.Fields.Display)] public string Display { get; set; }
    [DbColumn(DbSchema.Currencies.Fields.ThreeLetterCode)] public string ThreeLetterCode { get; set; }
}
