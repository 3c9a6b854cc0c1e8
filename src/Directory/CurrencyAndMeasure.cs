/*
 * Declares the currency entity, mapped to the collection named by DbSchema.Currencies.Name.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Directory;

[RestmeDbCollection(DbSchema.Currencies.Name)]
public class Currency : BaseEntity;
