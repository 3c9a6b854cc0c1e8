/*
 * Maps a per-account shipping method row with an internal name, a display name and a rate
 * calculation type. ShippingMethodCollection is its typed collection.
 */
namespace TorroZo.Common.Shippings
{
  [RestmeTable(tableName: "ShippingMethods")]
  public class ShippingMethod : BaseEntity
  {
    [RestmeDbColumn(columnName: "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(columnName: "DisplayName")]
    public string DisplayName { get; set; }

    [RestmeDbColumn(columnName: "AccountId", columnType: RestmeDbColumnType.Int64)]
    public long AccountId { get; set; }
    
    /// <summary>
    /// ShippingRate declares a property with the same name and type, marked with column type None.
    /// </summary>
    [RestmeDbColumn(columnName: "RateCalculationType")]
    public ShippingRateCalculationType RateCalculationType { get; set; }
  }

  public class ShippingMethodCollection : BaseEntityCollection<ShippingMethod>
  {
  }
}
