/*
 * Maps a shipping rate: an amount and a tax rate in one currency, tied to a shipping method and a
 * rate group, with per-order minimum and maximum totals. Currency display fields and the
 * calculation type are marked with column type None. The rules for where the rate applies are kept
 * as a JSON string.
 */
namespace TorroZo.Common.Shippings
{
  [RestmeTable(tableName: "ShippingRates")]
  public class ShippingRate : BaseEntity
  {

    [RestmeDbColumn(columnName: "ShippingMethodId", columnType: RestmeDbColumnType.Int64)]
    public long ShippingMethodId { get; set; }

    [RestmeDbColumn(columnName: "Rate")]
    public decimal Rate { get; set; }

    [RestmeDbColumn(columnName: "TaxRate")]
    public decimal TaxRate { get; set; }

    [RestmeDbColumn(columnName: "RateCurrencyId", columnType: RestmeDbColumnType.Int64)]
    public long RateCurrencyId { get; set; }

    [RestmeDbColumn(columnName: "JsonSerializedRateCriteria")]
    public string JsonSerializedRateCriteria { get; set; }

    [RestmeDbColumn(columnName: "RateGroupId", columnType: RestmeDbColumnType.Int64)]
    public long RateGroupId { get; set; }

    [RestmeDbColumn(columnName: "MinRateTotalPerOrder")]
    public decimal MinRateTotalPerOrder { get; set; }

    [RestmeDbColumn(columnName: "MaxRateTotalPerOrder")]
    public decimal MaxRateTotalPerOrder { get; set; }

    [RestmeDbColumn(columnName: "RateCurrencyDisplay", columnType: RestmeDbColumnType.None)]
    public string RateCurrencyDisplay { get; set; }

    [RestmeDbColumn(columnName: "RateCurrencyThreeLetterCode", columnType: RestmeDbColumnType.None)]
    public string RateCurrencyThreeLetterCode { get; set; }

    [RestmeDbColumn(columnName: "RateCurrencyExchangeRateToBase", columnType: RestmeDbColumnType.None)]
    public decimal RateCurrencyExchangeRateToBase { get; set; }

    [RestmeDbColumn(columnName: "RateCalculationType", columnType: RestmeDbColumnType.None)]
    public ShippingRateCalculationType RateCalculationType { get; set; }

    /// <summary>
    /// This property has no column attribute and is recomputed on every read. A null or empty JSON
    /// string gives null; otherwise the string is deserialized. The getter only reads
    /// JsonSerializedRateCriteria, so changes to the returned object are kept only if they are
    /// serialized back into that string.
    /// </summary>
    public ShippingRateCriteria ShippingRateCriteria => JsonSerializedRateCriteria.IsNotNullOrEmpty()
      ? JsonSerializedRateCriteria.JsonDeserialize<ShippingRateCriteria>()
      : null;
  }

  public class ShippingRateCollection : BaseEntityCollection<ShippingRate>
  {
  }
}
