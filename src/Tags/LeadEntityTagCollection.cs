/*
 * Typed collection of LeadEntityTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class LeadEntityTagCollection : BaseEntityCollection<LeadEntityTag>
{
}
