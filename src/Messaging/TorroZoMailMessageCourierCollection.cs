/*
 * Typed collection of couriers; it adds nothing to its base.
 */
namespace TorroZo.Common.Messaging
{
	public class TorroZoMailMessageCourierCollection : BaseEntityCollection<TorroZoMailMessageCourier>
	{
		
	}
}
