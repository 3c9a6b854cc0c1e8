/*
 * Declares the country entity, mapped to the collection named by DbSchema.Countries.Name, and its
 * typed collection.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection(DbSchema.Countries.Name)]
public class Country : BaseEntity;

public class CountryCollection : BaseEntityCollection<Country>;
