/*
 * Provides a settings tab that edits two decimal colours and a digit font, held in a
 * PreferencesDisplayControlOdometer. The constructor builds the designer controls and then lays a
 * font editor over a placeholder label. LoadDatasource lets the base class load first, then copies
 * values from Config into the controls. SaveDatasource copies the controls back into Config before
 * calling the base save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Utility;

using qualelia.Client.DisplayControls.Properties;


namespace qualelia.Client.DisplayControls
{
    public class OdometerPropertiesTab : DisplayControlPropertiesTab
    {
		private qualelia.Utility.Controls.GenericValueEditor edFontDigit;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label8;
		private qualelia.Utility.Controls.ButtonColorEdit clDecimalBack;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private qualelia.Utility.Controls.ButtonColorEdit clDecimalFore;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblFontDigit;
		private System.Windows.Forms.Label label10;

		public OdometerPropertiesTab()
		{
			InitializeComponent();

			// This must come after InitializeComponent, because lblFontDigit only exists from then
			// on.
			edFontDigit = new qualelia.Utility.Controls.GenericValueEditor();
			edFontDigit.EditedType = typeof(System.Drawing.Font);
			// The editor takes the label's size and location, so the label acts as a placeholder.
			// BringToFront keeps the editor drawn on top of the label.
			edFontDigit.Size = this.lblFontDigit.Size;
			edFontDigit.Location = this.lblFontDigit.Location;
			GroupSpecific.Controls.Add(edFontDigit);
			edFontDigit.BringToFront();
		}


		public override string NodeName 
		{
			get { return Resources.Control_Odometer; }
		}


		public override Image NodeImage 
		{
			get { return Properties.Resources.Odometer; }
		}

		/// <summary>
		/// method for loading a data source
		/// </summary>
		/// <param name="datasource">data source of the display control</param>
		public override void LoadDatasource(Object datasource, bool bPreferences)
		{
			// In preferences mode, the given datasource is ignored and the shared
			// Preferences.DisplayControlOdometer object is loaded instead.
			if (bPreferences)
				base.LoadDatasource(Preferences.DisplayControlOdometer, bPreferences);
			else
				base.LoadDatasource(datasource, bPreferences);

			// Config is read only after the base load, and it must be a
			// PreferencesDisplayControlOdometer for the following lines to work.
			PreferencesDisplayControlOdometer pref = Config as PreferencesDisplayControlOdometer;
			this.clDecimalFore.SelectedColor = pref.DecimalForeColor;
			this.clDecimalBack.SelectedColor = pref.DecimalBackColor;
			this.edFontDigit.Value = pref.DigitFont;
		}
		/// <summary>
		/// Method for altering the object with the changed properties
		/// </summary>

		public override void SaveDatasource(bool bApplyToPreferences)
		{
			PreferencesDisplayControlOdometer pref = Config as PreferencesDisplayControlOdometer;
			pref.DecimalForeColor = this.clDecimalFore.SelectedColor;
			pref.DecimalBackColor = this.clDecimalBack.SelectedColor;
			// The cast requires the editor's Value to be a Font or null.
			pref.DigitFont = (Font)edFontDigit.Value;
			
			// The three values are written into Config before the base save runs.
			base.SaveDatasource(bApplyToPreferences);
		}
		
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when it was created.
			if ( disposing && (components != null) )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OdometerPropertiesTab));
            this.label8 = new System.Windows.Forms.Label();
            this.clDecimalBack = new qualelia.Utility.Controls.ButtonColorEdit();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.clDecimalFore = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.lblFontDigit = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.GroupSpecific.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.lblFontDigit);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.label8);
            this.GroupSpecific.Controls.Add(this.clDecimalBack);
            this.GroupSpecific.Controls.Add(this.clDecimalFore);
            this.GroupSpecific.Controls.Add(this.label7);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // clDecimalBack
            // 
            this.clDecimalBack.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clDecimalBack, "clDecimalBack");
            this.clDecimalBack.Name = "clDecimalBack";
            this.clDecimalBack.SelectedColor = System.Drawing.Color.DimGray;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // clDecimalFore
            // 
            this.clDecimalFore.ColorDialog = this.colorDialog1;
            resources.ApplyResources(this.clDecimalFore, "clDecimalFore");
            this.clDecimalFore.Name = "clDecimalFore";
            this.clDecimalFore.SelectedColor = System.Drawing.Color.White;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblFontDigit
            // 
            resources.ApplyResources(this.lblFontDigit, "lblFontDigit");
            this.lblFontDigit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontDigit.Name = "lblFontDigit";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // OdometerPropertiesTab
            // 
            this.Name = "OdometerPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
