/*
 * Typed collection of Site entities; the generic base is registered as a known serialization type.
 */
using System.Runtime.Serialization;

namespace TorroZo.Common.Sites;

[KnownType(typeof(BaseEntityCollection<Site>))]
public class OSiteCollection: BaseEntityCollection<Site>
{
}
