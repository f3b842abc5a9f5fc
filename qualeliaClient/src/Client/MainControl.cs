using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace qualelia.Client
{
	public class MainControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;

		public MainControl()
		{
			InitializeComponent();
            // Set after InitializeComponent so the control fills its parent; the designer's
            // 431x384 size applies only until it is docked.
            Dock = DockStyle.Fill;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
		/// nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            // 
            // MainControl
            // 
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(431, 384);

		}
		#endregion
	}
}
