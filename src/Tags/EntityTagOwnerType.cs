/*
 * Declares which kind of record a tag belongs to; no member is 0.
 */
namespace TorroZo.Common.Tags;

public enum EntityTagOwnerType
{
    Lead = 10,
    Target = 11,
    Customer = 12,
    Product = 20,
    Project = 30,
    Task = 31,
    SiteContent = 40,
    SiteProduct = 50
}
