/*
 * A modal dialog that lets a user build a .NET format string, either a date/time pattern or a
 * numeric one. A caller runs InitializeDates or InitializeNumbers. Each fills the kind list with
 * enum names, so the selected index casts straight to DateKind or NumberKind. The matching kind
 * handler then shows one option panel. Each option handler rebuilds a string and assigns Format,
 * whose setter renders the sample labels, and PickDateFormat and PickNumberFormat wrap this
 * sequence and return the chosen string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;


namespace App.Resources
{
	internal class FormatDialog : Form
	{
		private ListBox kindList;
		private Button okButton;
		private Button cancelButton;
		private GroupBox sampleGroup;
		private Panel generalPanel;
		private Label sampleLabel;
		private Label generalLabel;
		private Panel numberPanel;
		private NumericUpDown decimalsUpDown;
		private Label decimalsLabel;
		private CheckBox groupingCheckBox;
		private GroupBox negativeGroup;
		private ListBox negativeList;
		private Label negativeSampleLabel;
		private Label symbolLabel;
		private TextBox symbolTextBox;
		private CheckBox symbolAfterCheckBox;
		private Panel percentPanel;
		private Label percentLabel;
		private NumericUpDown percentUpDown;
		private Label scientificLabel;
		private NumericUpDown scientificUpDown;
		private Panel scientificPanel;
		private Panel datePanel;
		private GroupBox dateGroup;
		private ListBox dateList;
		private Container components = null;
		/// <summary>
		/// Set only by InitializeDates; it decides whether UpdateSample formats the sample date or
		/// the two sample numbers.
		/// </summary>
		private bool isDateFormat;
		private string format;
		private decimal sampleNumber;
		private decimal negativeNumber;
		private DateTime sampleDate;
		/// <summary>
		/// Each entry is a two-element string array from Patterns, built once in the constructor;
		/// the date handlers list element 0 and look it up again to get element 1.
		/// </summary>
		private object[] timeFormats;
		private object[] dateFormats;
		/// <summary>
		/// True while OnNumberKindChanged resets the number controls and while OnNegativeChanged
		/// applies a format; OnNegativeChanged does nothing while it is set.
		/// </summary>
		private bool updating;

		internal FormatDialog()
		{
			InitializeComponent();
			this.sampleNumber	= 1234.5678m;
			this.negativeNumber	= -1234.5678m;
			this.sampleDate		= DateTime.Now;
			this.dateFormats	= Patterns('d', 'D');
			this.timeFormats	= Patterns('t', 'T');
		}

		/// <summary>
		/// {display name, format} pairs of the culture's patterns; the pattern serves as its own name.
		/// </summary>
		private static object[] Patterns(params char[] kinds)
		{
			System.Collections.ArrayList names = new System.Collections.ArrayList();
			System.Collections.ArrayList entries = new System.Collections.ArrayList();
			foreach(char kind in kinds)
			{
				foreach(string pattern in DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns(kind))
				{
					// A pattern returned for more than one kind is kept once, at its first
					// position, so all 'd' patterns come before any new 'D' patterns.
					if(!names.Contains(pattern))
					{
						names.Add(pattern);
						entries.Add(new string[]{pattern, pattern});
					}
				}
			}
			return entries.ToArray();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.kindList = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.sampleGroup = new System.Windows.Forms.GroupBox();
			this.negativeSampleLabel = new System.Windows.Forms.Label();
			this.sampleLabel = new System.Windows.Forms.Label();
			this.generalPanel = new System.Windows.Forms.Panel();
			this.generalLabel = new System.Windows.Forms.Label();
			this.numberPanel = new System.Windows.Forms.Panel();
			this.symbolAfterCheckBox = new System.Windows.Forms.CheckBox();
			this.symbolTextBox = new System.Windows.Forms.TextBox();
			this.symbolLabel = new System.Windows.Forms.Label();
			this.negativeGroup = new System.Windows.Forms.GroupBox();
			this.negativeList = new System.Windows.Forms.ListBox();
			this.groupingCheckBox = new System.Windows.Forms.CheckBox();
			this.decimalsLabel = new System.Windows.Forms.Label();
			this.decimalsUpDown = new System.Windows.Forms.NumericUpDown();
			this.percentPanel = new System.Windows.Forms.Panel();
			this.percentLabel = new System.Windows.Forms.Label();
			this.percentUpDown = new System.Windows.Forms.NumericUpDown();
			this.scientificPanel = new System.Windows.Forms.Panel();
			this.scientificLabel = new System.Windows.Forms.Label();
			this.scientificUpDown = new System.Windows.Forms.NumericUpDown();
			this.datePanel = new System.Windows.Forms.Panel();
			this.dateGroup = new System.Windows.Forms.GroupBox();
			this.dateList = new System.Windows.Forms.ListBox();
			this.sampleGroup.SuspendLayout();
			this.generalPanel.SuspendLayout();
			this.numberPanel.SuspendLayout();
			this.negativeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.decimalsUpDown)).BeginInit();
			this.percentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.percentUpDown)).BeginInit();
			this.scientificPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scientificUpDown)).BeginInit();
			this.datePanel.SuspendLayout();
			this.dateGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// kindList
			// 
			this.kindList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.kindList.BackColor = System.Drawing.SystemColors.Info;
			this.kindList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.kindList.IntegralHeight = false;
			this.kindList.ItemHeight = 16;
			this.kindList.Location = new System.Drawing.Point(8, 8);
			this.kindList.Name = StringTable.Η();
			this.kindList.Size = new System.Drawing.Size(208, 280);
			this.kindList.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.BackColor = System.Drawing.SystemColors.Info;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.okButton.Location = new System.Drawing.Point(472, 8);
			this.okButton.Name = StringTable.ReadText1396_10();
			this.okButton.Size = new System.Drawing.Size(96, 32);
			this.okButton.TabIndex = 1;
			this.okButton.Text = StringTable.ReadText94_6();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.BackColor = System.Drawing.SystemColors.Info;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cancelButton.Location = new System.Drawing.Point(472, 48);
			this.cancelButton.Name = StringTable.Θ();
			this.cancelButton.Size = new System.Drawing.Size(96, 32);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = StringTable.ReadText2274_12();
			// 
			// sampleGroup
			// 
			this.sampleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sampleGroup.Controls.Add(this.negativeSampleLabel);
			this.sampleGroup.Controls.Add(this.sampleLabel);
			this.sampleGroup.Location = new System.Drawing.Point(232, 8);
			this.sampleGroup.Name = StringTable.Ι();
			this.sampleGroup.Size = new System.Drawing.Size(224, 72);
			this.sampleGroup.TabIndex = 3;
			this.sampleGroup.TabStop = false;
			this.sampleGroup.Text = StringTable.Κ();
			// 
			// negativeSampleLabel
			// 
			this.negativeSampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.negativeSampleLabel.ForeColor = System.Drawing.Color.Red;
			this.negativeSampleLabel.Location = new System.Drawing.Point(12, 48);
			this.negativeSampleLabel.Name = StringTable.Λ();
			this.negativeSampleLabel.Size = new System.Drawing.Size(200, 16);
			this.negativeSampleLabel.TabIndex = 1;
			this.negativeSampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sampleLabel
			// 
			this.sampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sampleLabel.Location = new System.Drawing.Point(16, 24);
			this.sampleLabel.Name = StringTable.Μ();
			this.sampleLabel.Size = new System.Drawing.Size(200, 16);
			this.sampleLabel.TabIndex = 0;
			this.sampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// generalPanel
			// 
			this.generalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.generalPanel.Controls.Add(this.generalLabel);
			this.generalPanel.Location = new System.Drawing.Point(232, 88);
			this.generalPanel.Name = StringTable.Ξ();
			this.generalPanel.Size = new System.Drawing.Size(336, 200);
			this.generalPanel.TabIndex = 4;
			// 
			// generalLabel
			// 
			this.generalLabel.Location = new System.Drawing.Point(16, 16);
			this.generalLabel.Name = StringTable.Ο();
			this.generalLabel.Size = new System.Drawing.Size(280, 40);
			this.generalLabel.TabIndex = 0;
			this.generalLabel.Text = StringTable.Π();
			// 
			// numberPanel
			// 
			this.numberPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numberPanel.Controls.Add(this.symbolAfterCheckBox);
			this.numberPanel.Controls.Add(this.symbolTextBox);
			this.numberPanel.Controls.Add(this.symbolLabel);
			this.numberPanel.Controls.Add(this.negativeGroup);
			this.numberPanel.Controls.Add(this.groupingCheckBox);
			this.numberPanel.Controls.Add(this.decimalsLabel);
			this.numberPanel.Controls.Add(this.decimalsUpDown);
			this.numberPanel.Location = new System.Drawing.Point(232, 88);
			this.numberPanel.Name = StringTable.Ρ();
			this.numberPanel.Size = new System.Drawing.Size(336, 200);
			this.numberPanel.TabIndex = 6;
			// 
			// symbolAfterCheckBox
			// 
			this.symbolAfterCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.symbolAfterCheckBox.Location = new System.Drawing.Point(16, 152);
			this.symbolAfterCheckBox.Name = StringTable.Σ();
			this.symbolAfterCheckBox.Size = new System.Drawing.Size(120, 40);
			this.symbolAfterCheckBox.TabIndex = 7;
			this.symbolAfterCheckBox.Text = StringTable.Τ();
			this.symbolAfterCheckBox.CheckedChanged += new System.EventHandler(this.OnNumberOptionChanged);
			// 
			// symbolTextBox
			// 
			this.symbolTextBox.BackColor = System.Drawing.SystemColors.Info;
			this.symbolTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.symbolTextBox.Location = new System.Drawing.Point(16, 128);
			this.symbolTextBox.Name = StringTable.Υ();
			this.symbolTextBox.Size = new System.Drawing.Size(120, 22);
			this.symbolTextBox.TabIndex = 6;
			this.symbolTextBox.Text = "";
			this.symbolTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.symbolTextBox.TextChanged += new System.EventHandler(this.OnNumberOptionChanged);
			// 
			// symbolLabel
			// 
			this.symbolLabel.AutoSize = true;
			this.symbolLabel.Location = new System.Drawing.Point(8, 104);
			this.symbolLabel.Name = StringTable.Φ();
			this.symbolLabel.Size = new System.Drawing.Size(109, 18);
			this.symbolLabel.TabIndex = 5;
			this.symbolLabel.Text = StringTable.Χ();
			// 
			// negativeGroup
			// 
			this.negativeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.negativeGroup.Controls.Add(this.negativeList);
			this.negativeGroup.Location = new System.Drawing.Point(160, 16);
			this.negativeGroup.Name = StringTable.Ψ();
			this.negativeGroup.Size = new System.Drawing.Size(160, 176);
			this.negativeGroup.TabIndex = 4;
			this.negativeGroup.TabStop = false;
			this.negativeGroup.Text = StringTable.Ω();
			// 
			// negativeList
			// 
			this.negativeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.negativeList.BackColor = System.Drawing.SystemColors.Info;
			this.negativeList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.negativeList.ItemHeight = 16;
			this.negativeList.Location = new System.Drawing.Point(16, 24);
			this.negativeList.Name = StringTable.Ϊ();
			this.negativeList.Size = new System.Drawing.Size(128, 146);
			this.negativeList.TabIndex = 0;
			this.negativeList.SelectedIndexChanged += new System.EventHandler(this.OnNegativeChanged);
			// 
			// groupingCheckBox
			// 
			this.groupingCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupingCheckBox.Location = new System.Drawing.Point(16, 72);
			this.groupingCheckBox.Name = StringTable.Ϋ();
			this.groupingCheckBox.Size = new System.Drawing.Size(120, 32);
			this.groupingCheckBox.TabIndex = 3;
			this.groupingCheckBox.Text = StringTable.ά();
			this.groupingCheckBox.CheckedChanged += new System.EventHandler(this.OnGroupingChanged);
			// 
			// decimalsLabel
			// 
			this.decimalsLabel.Location = new System.Drawing.Point(8, 8);
			this.decimalsLabel.Name = StringTable.έ();
			this.decimalsLabel.Size = new System.Drawing.Size(120, 24);
			this.decimalsLabel.TabIndex = 1;
			this.decimalsLabel.Text = StringTable.ή();
			// 
			// decimalsUpDown
			// 
			this.decimalsUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.decimalsUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.decimalsUpDown.Location = new System.Drawing.Point(16, 32);
			this.decimalsUpDown.Maximum = new System.Decimal(new int[] {
															   30,
															   0,
															   0,
															   0});
			this.decimalsUpDown.Name = StringTable.ί();
			this.decimalsUpDown.ReadOnly = true;
			this.decimalsUpDown.TabIndex = 0;
			this.decimalsUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.decimalsUpDown.ValueChanged += new System.EventHandler(this.OnNumberOptionChanged);
			// 
			// percentPanel
			// 
			this.percentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.percentPanel.Controls.Add(this.percentLabel);
			this.percentPanel.Controls.Add(this.percentUpDown);
			this.percentPanel.Location = new System.Drawing.Point(232, 88);
			this.percentPanel.Name = StringTable.ΰ();
			this.percentPanel.Size = new System.Drawing.Size(336, 200);
			this.percentPanel.TabIndex = 7;
			// 
			// percentLabel
			// 
			this.percentLabel.Location = new System.Drawing.Point(8, 8);
			this.percentLabel.Name = StringTable.α();
			this.percentLabel.Size = new System.Drawing.Size(120, 24);
			this.percentLabel.TabIndex = 1;
			this.percentLabel.Text = StringTable.ή();
			// 
			// percentUpDown
			// 
			this.percentUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.percentUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.percentUpDown.Location = new System.Drawing.Point(16, 40);
			this.percentUpDown.Maximum = new System.Decimal(new int[] {
															   30,
															   0,
															   0,
															   0});
			this.percentUpDown.Name = StringTable.β();
			this.percentUpDown.ReadOnly = true;
			this.percentUpDown.TabIndex = 0;
			this.percentUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.percentUpDown.ValueChanged += new System.EventHandler(this.OnPercentDigitsChanged);
			// 
			// scientificPanel
			// 
			this.scientificPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.scientificPanel.Controls.Add(this.scientificLabel);
			this.scientificPanel.Controls.Add(this.scientificUpDown);
			this.scientificPanel.Location = new System.Drawing.Point(232, 88);
			this.scientificPanel.Name = StringTable.γ();
			this.scientificPanel.Size = new System.Drawing.Size(336, 200);
			this.scientificPanel.TabIndex = 8;
			// 
			// scientificLabel
			// 
			this.scientificLabel.Location = new System.Drawing.Point(8, 8);
			this.scientificLabel.Name = StringTable.ReadText2242_12();
			this.scientificLabel.Size = new System.Drawing.Size(120, 24);
			this.scientificLabel.TabIndex = 1;
			this.scientificLabel.Text = StringTable.ή();
			// 
			// scientificUpDown
			// 
			this.scientificUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.scientificUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.scientificUpDown.Location = new System.Drawing.Point(16, 40);
			this.scientificUpDown.Maximum = new System.Decimal(new int[] {
															   30,
															   0,
															   0,
															   0});
			this.scientificUpDown.Name = StringTable.δ();
			this.scientificUpDown.ReadOnly = true;
			this.scientificUpDown.TabIndex = 0;
			this.scientificUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.scientificUpDown.ValueChanged += new System.EventHandler(this.OnScientificDigitsChanged);
			// 
			// datePanel
			// 
			this.datePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.datePanel.Controls.Add(this.dateGroup);
			this.datePanel.Location = new System.Drawing.Point(232, 88);
			this.datePanel.Name = StringTable.ε();
			this.datePanel.Size = new System.Drawing.Size(336, 200);
			this.datePanel.TabIndex = 9;
			// 
			// dateGroup
			// 
			this.dateGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dateGroup.Controls.Add(this.dateList);
			this.dateGroup.Location = new System.Drawing.Point(8, 8);
			this.dateGroup.Name = StringTable.ζ();
			this.dateGroup.Size = new System.Drawing.Size(320, 184);
			this.dateGroup.TabIndex = 0;
			this.dateGroup.TabStop = false;
			this.dateGroup.Text = StringTable.η();
			// 
			// dateList
			// 
			this.dateList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dateList.BackColor = System.Drawing.SystemColors.Info;
			this.dateList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateList.IntegralHeight = false;
			this.dateList.ItemHeight = 16;
			this.dateList.Location = new System.Drawing.Point(8, 24);
			this.dateList.Name = StringTable.θ();
			this.dateList.Size = new System.Drawing.Size(304, 152);
			this.dateList.TabIndex = 0;
			this.dateList.SelectedIndexChanged += new System.EventHandler(this.OnDateFormatChanged);
			// 
			// FormatDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(576, 292);
			this.Controls.Add(this.datePanel);
			this.Controls.Add(this.scientificPanel);
			this.Controls.Add(this.percentPanel);
			this.Controls.Add(this.numberPanel);
			this.Controls.Add(this.generalPanel);
			this.Controls.Add(this.sampleGroup);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.kindList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = StringTable.ι();
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.ι();
			this.sampleGroup.ResumeLayout(false);
			this.generalPanel.ResumeLayout(false);
			this.numberPanel.ResumeLayout(false);
			this.negativeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.decimalsUpDown)).EndInit();
			this.percentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.percentUpDown)).EndInit();
			this.scientificPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scientificUpDown)).EndInit();
			this.datePanel.ResumeLayout(false);
			this.dateGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		internal void InitializeDates()
		{
			this.kindList.Items.AddRange(Enum.GetNames(typeof(DateKind)));
			this.kindList.SelectedIndexChanged += new System.EventHandler(this.OnDateKindChanged);
			isDateFormat = true;
			// Panels start hidden; nothing shows until a kind is picked and its handler makes one
			// panel visible.
			this.HidePanels();
		}

		internal void InitializeNumbers()
		{
			this.kindList.Items.AddRange(Enum.GetNames(typeof(NumberKind)));
			this.kindList.SelectedIndexChanged+=new EventHandler(this.OnNumberKindChanged);
			this.HidePanels();
		}

		private void HidePanels()
		{
			foreach(Control control in Controls)
			{
				if(control is Panel)
				{
					control.Visible=false;
				}
			}
		}

		/// <summary>
		/// The current value is not loaded into the dialog; it is only returned on Cancel. On OK,
		/// Format is returned as last set, which is still null if no kind was chosen.
		/// </summary>
		internal static string PickDateFormat(string current)
		{
			FormatDialog dialog = new FormatDialog();
			dialog.InitializeDates();
			if(dialog.ShowDialog()==DialogResult.OK)
			{
				return dialog.Format;
			}
			return current;
		}

		internal static string PickNumberFormat(string current)
		{
			FormatDialog dialog = new FormatDialog();
			dialog.InitializeNumbers();
			if(dialog.ShowDialog()==DialogResult.OK)
			{
				return dialog.Format;
			}
			return current;
		}

		internal string Format 
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
				// Every assignment to Format from the handlers passes through here, so the sample
				// labels track the string.
				this.UpdateSample();
			}
		}


		#region -- Fill Lists--

		private void UpdateSample()
		{
			if(!isDateFormat)
			{
				// In number mode the second label shows how a ';'-separated format renders
				// negative values.
				sampleLabel.Text=sampleNumber.ToString(Format);
				negativeSampleLabel.Text=negativeNumber.ToString(Format);
			}
			else
			{
				sampleLabel.Text=sampleDate.ToString(Format);
				negativeSampleLabel.Text=string.Empty;
			}
		}

		internal enum DateKind:int
		{
			Date,
			Time,
			Both
		}

		private void OnDateKindChanged(object sender,EventArgs e)
		{
			DateKind kind = (DateKind)kindList.SelectedIndex;
			dateList.Items.Clear();
			this.HidePanels();
			switch(kind)
			{
				case DateKind.Date:
					foreach(string[] s in dateFormats)
					{
						dateList.Items.Add(s[0]);
					}
					datePanel.Visible=true;
					break;
				case DateKind.Time:
					foreach(string[] s in timeFormats)
					{
						dateList.Items.Add(s[0]);
					}
					datePanel.Visible=true;
					break;
				case DateKind.Both:
					foreach(string[] s in dateFormats)
					{
						dateList.Items.Add(s[0]);
					}
					foreach(string[] s in timeFormats)
					{
						dateList.Items.Add(s[0]);
					}
					datePanel.Visible=true;
					break;
			}
			// Selecting the first entry raises OnDateFormatChanged, which sets Format, so choosing
			// a kind yields a pattern without a further click.
			dateList.SelectedIndex=0;
		}
		#endregion

		internal enum NumberKind:int
		{
			General,
			Number,
			Currency,
			Percent,
			Scientific
		}

		private void OnNumberKindChanged(object sender,EventArgs e)
		{
			NumberKind kind = (NumberKind)kindList.SelectedIndex;
			this.HidePanels();
			switch(kind)
			{
				case NumberKind.General:
					Format=StringTable.Γ();
					generalPanel.Visible=true;
					break;
				case NumberKind.Percent:
					Format=StringTable.Δ();
					percentUpDown.Value=NumberFormatInfo.CurrentInfo.PercentDecimalDigits;
					percentPanel.Visible=true;
					break;
				case NumberKind.Scientific:
					Format=StringTable.Ε();
					scientificUpDown.Value=2;
					scientificPanel.Visible=true;
					break;
				case NumberKind.Number:
				case NumberKind.Currency:
					// Currency and Scientific both start from the same table entry; the real
					// currency format is rebuilt from the option controls below.
					Format=(kind==NumberKind.Currency?StringTable.Ε():StringTable.Ζ());
					// The flag keeps OnNegativeChanged from applying a format while
					// FillNegativeList rewrites the negative entries.
					updating=true;
					if(kind==NumberKind.Currency)
					{
						decimalsUpDown.Value=NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits;
					}
					else
					{
						decimalsUpDown.Value=NumberFormatInfo.CurrentInfo.NumberDecimalDigits;
					}
					groupingCheckBox.Checked=false;
					this.FillNegativeList();
					updating=false;
					symbolTextBox.Visible=kind==NumberKind.Currency;
					symbolLabel.Visible=kind==NumberKind.Currency;
					symbolAfterCheckBox.Visible=kind==NumberKind.Currency;
					symbolTextBox.Text=(kind==NumberKind.Currency?NumberFormatInfo.CurrentInfo.CurrencySymbol:string.Empty);
					if(kind==NumberKind.Currency)
					{
						// Running the option handler here rebuilds the format with the symbol even
						// when setting the text raised no TextChanged; Number keeps the table
						// entry assigned above until an option changes.
						this.OnNumberOptionChanged(this,EventArgs.Empty);
					}
					numberPanel.Visible=true;
					break;
			}
		}

		private void FillNegativeList()
		{
			// The five placeholder rows are added only on the first call; later calls overwrite
			// them in place, so row order keeps matching GetNegativePart's indexes 0 to 4.
			if(negativeList.Items.Count==0)
			{
				for(int index=0;index<5;index++)
				{
					negativeList.Items.Add("");
				}
			}
			string numberFormat=this.BuildNumberFormat();
			for(int index=0;index<5;index++)
			{
				// Each row shows negativeNumber rendered with the current positive section plus
				// one of the five negative variants.
				string s=numberFormat+this.GetNegativePart(numberFormat,index);
				negativeList.Items[index]=negativeNumber.ToString(s);
			}
		}


		/// <summary>
		/// Returns the text appended to the positive section for a negative-list row; cases 3 and 4
		/// open a second ';' section. Any other index, including -1 when nothing is selected, gives
		/// an empty string, so the format then has only its positive section.
		/// </summary>
		private string GetNegativePart(string format,int index)
		{
			switch(index)
			{
				case 0:
					return StringTable.Ύ()+format+')';
				case 1:
					return StringTable.Ώ()+format;
				case 2:
					return StringTable.ΐ()+format;
				case 3:
					return ';'+format+StringTable.Α();
				case 4:
					return ';'+format+StringTable.Β();
				default:
					return string.Empty;
			}
		}

		private string BuildNumberFormat()
		{
			string decimals=string.Empty;
			if(decimalsUpDown.Value>0)
			{
				// For example, a value of 2 gives ".00", so the sample shows two decimals; a value
				// of 0 adds no decimal point at all.
				decimals='.'+new string('0',(int)decimalsUpDown.Value);
			}
			string digits=string.Empty;
			if(groupingCheckBox.Checked)
			{
				digits=StringTable.Ί();
			}
			else
			{
				digits=StringTable.Ό();
			}
			string f=digits+decimals;
			if(symbolAfterCheckBox.Checked)
			{
				// The check box places the symbol after or before the digits; an empty symbol text
				// adds nothing.
				return f+EscapeLiteral(symbolTextBox.Text);
			}
			else
			{
				return EscapeLiteral(symbolTextBox.Text)+f;
			}
		}

		/// <summary>
		/// Prefixes each character with a backslash so .NET custom numeric formatting copies it
		/// literally; for example "kr" becomes \k\r. An empty input gives an empty result.
		/// </summary>
		private static string EscapeLiteral(string text)
		{
			string result=string.Empty;
			foreach(char c in text)
			{
				result+="\\"+c;
			}
			return result;
		}

		#region --Events--
		private void ApplyNumberFormat()
		{
			string s=this.BuildNumberFormat();
			// Uses whichever negative row is selected; with none selected the negative part is
			// empty.
			Format=s+this.GetNegativePart(s,negativeList.SelectedIndex);
		}

		private void OnNumberOptionChanged(object sender,EventArgs e)
		{
			this.FillNegativeList();
			this.ApplyNumberFormat();
		}

		private void OnGroupingChanged(object sender,EventArgs e)
		{
			this.FillNegativeList();
			this.ApplyNumberFormat();
		}

		private void OnNegativeChanged(object sender,EventArgs e)
		{
			if(!updating)
			{
				updating=true;
				this.ApplyNumberFormat();
				updating=false;
			}
		}

		private void OnPercentDigitsChanged(object sender,EventArgs e)
		{
			if(percentUpDown.Value>0)
			{
				// For example, a value of 3 appends "000%" after the table prefix; the '%' makes
				// .NET multiply the value by 100.
				Format=StringTable.ReadText1804_4() + new string('0',(int)percentUpDown.Value) + '%';
			}
			else
			{
				Format=StringTable.Ή();
			}
		}

		private void OnScientificDigitsChanged(object sender,EventArgs e)
		{
			if(scientificUpDown.Value>0)
			{
				// Same shape as the percent case, with one zero per digit placed between two table
				// strings.
				Format=StringTable.ReadText1804_4() + new string('0',(int)scientificUpDown.Value)+StringTable.ReadText1598_8();
			}
			else
			{
				Format=StringTable.Έ();
			}
		}
		private void OnDateFormatChanged(object sender,EventArgs e)
		{
			// Clearing the list in OnDateKindChanged can raise this with index -1, which is
			// ignored.
			if(dateList.SelectedIndex<0)
			{
				return;
			}
			string displayName = dateList.Items[dateList.SelectedIndex] as string;
			// Date patterns are searched before time patterns; since each display name equals its
			// pattern, the first match's pattern becomes Format.
			foreach(string[] s in dateFormats)
			{
				if(s[0]==displayName)
				{
					Format=s[1];
					return;
				}
			}
			foreach(string[] s in timeFormats)
			{
				if(s[0]==displayName)
				{
					Format=s[1];
					return;
				}
			}
		}
		#endregion
	}
}
