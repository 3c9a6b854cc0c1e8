/*
 * Declares the typed collection type for DomainName records.
 */
namespace TorroZo.Common.Domains;

public class DomainNameCollection : BaseEntityCollection<DomainName>
{
}
