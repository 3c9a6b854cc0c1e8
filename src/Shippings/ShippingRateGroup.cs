/*
 * Maps a named, per-account shipping rate group read from vw_ShippingRateGroups, with a
 * description, a base volume for rate calculation and a rounding setting for quantities.
 * ShippingRateGroupCollection is its typed collection.
 */
namespace TorroZo.Common.Shippings
{
  [RestmeTable(tableName: "vw_ShippingRateGroups")]
  public class ShippingRateGroup : BaseEntity
  {
    [RestmeDbColumn(columnName: "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(columnName: "AccountId")]
    public long AccountId { get; set; }

    [RestmeDbColumn(columnName: "Description")]
    public string Description { get; set; }

    [RestmeDbColumn(columnName: "RateCalculationBaseVolume")]
    public decimal RateCalculationBaseVolume { get; set; }

    [RestmeDbColumn(columnName: "QuantityRounding")]
    public CalculationRounding QuantityRounding { get; set; }
  }

  public class ShippingRateGroupCollection : BaseEntityCollection<ShippingRateGroup>
  {
  }
}
