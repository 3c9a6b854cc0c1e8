/*
 * Maps rows of the ShippingMethods_Countries link table. Each row pairs a shipping method id with
 * a country id and an IsExclusion flag, and carries the country's name and three-letter ISO code.
 */
namespace TorroZo.Common.Shippings
{
  /// <summary>
  /// Link between a shipping method and a country; Id and Status are not mapped.
  /// </summary>
  [RestmeTable(tableName: "ShippingMethods_Countries",
    ExcludedProperties = new[] { "Id", "Status" })]
  public class ShippingMethodCountryAssociation : BaseEntity
  {
    [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "ShippingMethodId")]
    public long ShippingMethodId { get; set; }

    [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "CountryId")]
    public long CountryId { get; set; }

    [RestmeDbColumn(columnName: "IsExclusion")]
    public bool IsExclusion { get; set; }

    // Column type None is used here and on CountryThreeLetterIsoCode, while both id columns are
    // Int64. The same split appears on the site association and on the currency fields of
    // ShippingRate.
    [RestmeDbColumn(columnName: "CountryName", columnType: RestmeDbColumnType.None)]
    public string CountryName { get; set; }

    [RestmeDbColumn(columnName: "CountryThreeLetterIsoCode", columnType: RestmeDbColumnType.None)]
    public string CountryThreeLetterIsoCode { get; set; }
  }

  public class ShippingMethodCountryAssociationCollection : BaseEntityCollection<ShippingMethodCountryAssociation>
  {
  }
}
