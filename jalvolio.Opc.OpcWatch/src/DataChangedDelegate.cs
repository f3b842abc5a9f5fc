/*
 * Declares the callback signature the data source uses to report value changes.
 */
namespace jalvolio.Opc.OpcWatch
{
	public delegate void DataChangedDelegate(object sender, DataChangedEventArgs e);
}
