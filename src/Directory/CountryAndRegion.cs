using TorroZo.Common.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection(DbSchema.Countries.Name)]
public class Country : BaseEntity
{
    [DbColumn(DbSchema.Countries.Fields.Name)] public string Name { get; set; }
}

public class CountryCollection : BaseEntityCollection<Country>;
