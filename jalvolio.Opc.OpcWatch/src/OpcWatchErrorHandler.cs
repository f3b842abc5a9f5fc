using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace jalvolio.Opc.OpcWatch
{
	[ClassInterface(ClassInterfaceType.AutoDual),
	 Guid("B68AC4F6-4F27-4834-BEC7-A3B4D4B5F60A"),
	 ComSourceInterfaces(typeof(IOpcWatchErrorHandler))]
	/// <summary>
	/// Schnittstellenklasse für COM Clients um die Exception-/Error Behandlung zu ermöglichen
	/// </summary>
	public class OpcWatchErrorHandler
	{
		private OpcWatchControl ctrl;

		/// <summary>
		/// Initialisiert den Handler (Stellt das zugrundeliegende .NET Control als Objekt zur Verfügung)
		/// </summary>
		/// <param name="ctrl"></param>
		public void Initialize(object ctrl)
		{
			// Throws InvalidCastException unless the object is an OpcWatchControl.
			this.ctrl = (OpcWatchControl)ctrl;
			// Each call adds another subscription, so initializing twice forwards every error
			// twice.
			this.ctrl.Error += new HandleErrorDelegate(this.ctrl_Error);
		}

		/// <summary>
		/// Leitet den Error Event je nach Bedarf weiter. Ein geeignetes Hinzufügen und Löschen der Eventhandler ist hier schon implementiert.
		/// </summary>
		public event HandleErrorDelegate Error;

		private void ctrl_Error(string message)
		{
			// With no COM subscriber attached the error is dropped silently.
			if (this.Error != null)
			{
				this.Error(message);
			}
		}
	}
}
