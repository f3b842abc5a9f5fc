using System;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Klasse zur Behandlung von Exceptions, die auf den OPC Server zurückgehen
	/// stellt dem Anwender im Property <code>Message</code> eine verständlichere Beschreibung (aus den Meldungstexten im OPC Spec 2.05a, Anhang C) zur Verfügung.
	/// </summary>
	public class OpcDataSourceException : ApplicationException
	{
		/// <summary>
		/// The message is passed through unchanged to the base exception.
		/// </summary>
		public OpcDataSourceException(string message):base(message)
		{
		}
	}
}
