/*
 * Remoting receiver; because TransferData is OneWay, callers neither wait for it nor see its
 * exceptions.
 */
using System.Runtime.Remoting.Messaging;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public interface IMessageReceiver
	{
		[OneWay]
		void TransferData(object serializableOject);
	}
}
