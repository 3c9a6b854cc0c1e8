/*
 * Typed collection of OSiteMenu entities, with no members of its own.
 */
namespace TorroZo.Common.Sites;

public class OSiteMenuCollection : BaseEntityCollection<OSiteMenu>
{
}
