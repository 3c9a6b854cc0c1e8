namespace TorroZo.Common.Shippings;


/// <summary>
/// Link between a shipping method and an address location; Id and Status are not mapped.
/// </summary>
[RestmeTable(tableName: "ShippingMethods_AddressLocations", ExcludedProperties = new[] { "Id", "Status" })]
public class ShippingMethodLocationAssociation : BaseEntity
{
  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "ShippingMethodId")]
  public long ShippingMethodId { get; set; }

  [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "AddressLocationId")]
  public long AddressLocationId { get; set; }

  // True excludes the location from the method instead of including it.
  [RestmeDbColumn(columnName: "IsExclusion")]
  public bool IsExclusion { get; set; }
}

public class ShippingMethodLocationAssociationCollection : BaseEntityCollection<ShippingMethodLocationAssociation>
{
}
