/*
 * Maps rows of the ShippingMethods_Sites link table, with Id and Status left out of the mapping.
 * Each row pairs a shipping method id with a site id and carries the site's name and default
 * domain name.
 */
namespace TorroZo.Common.Shippings
{
  [RestmeTable(tableName: "ShippingMethods_Sites", ExcludedProperties = new[]{"Id", "Status"})]
  public class ShippingMethodSiteAssociation : BaseEntity
  {
    [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "ShippingMethodId")]
    public long ShippingMethodId { get; set; }

    [RestmeDbColumn(columnType: RestmeDbColumnType.Int64, columnName: "SiteId")]
    public long SiteId { get; set; }

    [RestmeDbColumn(columnName: "SiteName", columnType: RestmeDbColumnType.None)]
    public string SiteName { get; set; }

    [RestmeDbColumn(columnName: "SiteDefaultDomainName", columnType: RestmeDbColumnType.None)]
    public string SiteDefaultDomainName { get; set; }

  }

  public class ShippingMethodSiteAssociationCollection : BaseEntityCollection<ShippingMethodSiteAssociation>
  {
  }
}
