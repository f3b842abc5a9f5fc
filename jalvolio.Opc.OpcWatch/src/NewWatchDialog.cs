/*
 * Asks for a watch path of the form server\item id and returns the typed text through Path, with
 * the layout and the OK and Cancel buttons coming from InputDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt den Pfad eines Watch-Items ab ("&lt;Server&gt;\&lt;Item-Id&gt;").
	/// </summary>
	internal class NewWatchDialog : InputDialog
	{
		private System.Windows.Forms.TextBox	txtPath;

		#region Constructor

		internal NewWatchDialog()
		{
			Label lblPath			= new Label();
			lblPath.Bounds			= new Rectangle(8, 8, 360, 16);
			lblPath.Name			= "lblPath";
			lblPath.Text			= "Path (server\\item id):";
			this.txtPath			= new TextBox();
			this.txtPath.Bounds		= new Rectangle(8, 28, 360, 20);
			this.txtPath.Name		= "txtPath";
			this.InitializeDialog("NewWatchDialog", "Watch", new Size(376, 92), lblPath, this.txtPath);
		}

		#endregion

		/// <summary>
		/// Returns the raw text; no trimming or checking happens here.
		/// </summary>
		internal string Path
		{
			get { return this.txtPath.Text; }
		}
	}
}
