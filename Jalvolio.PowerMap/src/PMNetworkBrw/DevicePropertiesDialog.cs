/*
 * Lays out label-and-control rows at fixed heights, with the master box and its note between node
 * number and description. Callers fill the fields and context through the setters,
 * SetAssignedNumbers and SetExistsMaster, and read the fields back through the getters. OK has no
 * DialogResult of its own: buttonOK_Click checks the input and sets DialogResult only when every
 * check passes, so a refused OK keeps the dialog open with the user's entries.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvolio.PowerMap.PMNetworkBrw
{
	/// <summary>
	/// Shows and edits a device's name, master flag, node number and description; the
	/// configuration file is shown only. OK is refused while the name is empty or holds a
	/// parenthesis, or while the number is taken by another device of the network.
	/// </summary>
	public class DevicePropertiesDialog : System.Windows.Forms.Form
	{
		private TextBox textName;
		private CheckBox checkMaster;
		private Label labelMasterNote;
		private TextBox textDcfFile;
		private NumericUpDown numberNode;
		private TextBox textDescription;
		private Button buttonOK;
		private Button buttonCancel;
		/// <summary>
		/// Starts empty so the number check passes when SetAssignedNumbers is never called.
		/// </summary>
		private ArrayList assignedNumbers = new ArrayList();
		private bool existsMaster;
		/// <summary>
		/// Master state handed in by SetMaster, so a device that already is master never shows the
		/// takeover note.
		/// </summary>
		private bool wasMaster;

		public DevicePropertiesDialog()
		{
			this.textName = new TextBox();
			this.checkMaster = new CheckBox();
			this.labelMasterNote = new Label();
			this.textDcfFile = new TextBox();
			this.numberNode = new NumericUpDown();
			this.textDescription = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();

			AddRow("Name:", this.textName, 12);
			AddRow("Configuration file:", this.textDcfFile, 40);
			AddRow("Node number:", this.numberNode, 68);
			AddRow("Description:", this.textDescription, 124);
			this.textDcfFile.ReadOnly = true;
			// The default range is 1 to 256; MaxDevicesNumbers can move the upper end.
			this.numberNode.Minimum = 1;
			this.numberNode.Maximum = 256;
			this.textDescription.Multiline = true;
			this.textDescription.Height = 60;

			this.checkMaster.Text = "Master";
			this.checkMaster.Location = new Point(130, 96);
			this.checkMaster.CheckedChanged += new EventHandler(this.checkMaster_CheckedChanged);
			this.labelMasterNote.Text = "The present master becomes a slave.";
			this.labelMasterNote.Location = new Point(236, 100);
			this.labelMasterNote.Size = new Size(200, 20);
			this.labelMasterNote.Visible = false;

			this.buttonOK.Text = "OK";
			this.buttonOK.Location = new Point(280, 196);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Location = new Point(361, 196);
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			this.ClientSize = new Size(448, 228);
			this.Controls.AddRange(new Control[] { this.checkMaster, this.labelMasterNote, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Device properties";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The label sits 3 pixels lower than its control so the texts line up, and every control
		/// starts at x 130 with width 306.
		/// </summary>
		private void AddRow(string label, Control control, int y)
		{
			Label l = new Label();
			l.Text = label;
			l.Location = new Point(12, y + 3);
			l.Size = new Size(116, 20);
			control.Location = new Point(130, y);
			control.Width = 306;
			Controls.Add(l);
			Controls.Add(control);
		}

		public int MaxDevicesNumbers
		{
			get
			{
				return (int)numberNode.Maximum;
			}
			set
			{
				// NumericUpDown pulls its Value down to a lowered Maximum, so the shown number
				// stays in range.
				numberNode.Maximum = value;
			}
		}

		public void SetName(string name)
		{
			textName.Text = name;
		}

		public string GetName()
		{
			return textName.Text.Trim();
		}

		public void SetMaster(bool master)
		{
			// wasMaster is set before Checked because changing Checked raises CheckedChanged,
			// whose handler already reads wasMaster.
			wasMaster = master;
			checkMaster.Checked = master;
		}

		public bool GetMaster()
		{
			return checkMaster.Checked;
		}

		public void SetDcfFile(string file)
		{
			textDcfFile.Text = file;
		}

		public void SetNumber(int number)
		{
			// Clamped because NumericUpDown rejects a value outside its range: with 1 to 256, 0
			// becomes 1 and 300 becomes 256.
			numberNode.Value = Math.Max(numberNode.Minimum, Math.Min(numberNode.Maximum, number));
		}

		public int GetNumber()
		{
			return (int)numberNode.Value;
		}

		public void SetDescription(string description)
		{
			textDescription.Text = description;
		}

		public string GetDescription()
		{
			return textDescription.Text;
		}

		/// <summary>
		/// Node numbers of the other devices, as text.
		/// </summary>
		public void SetAssignedNumbers(ArrayList numbers)
		{
			assignedNumbers = numbers;
		}

		public void SetExistsMaster(bool exists)
		{
			existsMaster = exists;
		}

		private void checkMaster_CheckedChanged(object sender, EventArgs e)
		{
			// The note shows only while the box is checked for a device that was not master and
			// another master exists; unchecking hides it again.
			labelMasterNote.Visible = existsMaster && !wasMaster && checkMaster.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string name = GetName();
			if (name.Length == 0 || name.IndexOf("(") != -1 || name.IndexOf(")") != -1)
			{
				MessageBox.Show(this, "The name must not be empty nor hold a parenthesis.", Text);
				return;
			}
			// Contains compares with Equals, so node 12 matches the string "12" in the list but
			// would not match a boxed integer 12.
			if (assignedNumbers.Contains(GetNumber().ToString()))
			{
				MessageBox.Show(this, "Node number " + GetNumber() + " is already used in this network.", Text);
				return;
			}
			// Setting DialogResult closes the modal dialog as OK.
			DialogResult = DialogResult.OK;
		}
	}
}
