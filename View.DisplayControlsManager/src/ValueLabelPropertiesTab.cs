/*
 * Edits the value label's own settings on the shared properties tab: static text, font and text
 * alignment. The constructor places a font editor over a placeholder label and fills the alignment
 * list with the ContentAlignment names. LoadDatasource lets the base load run first and then
 * copies Config into the controls. SaveDatasource copies the controls back into Config before it
 * calls the base save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Properties tab for the value label: fixed text, font and alignment.
    /// </summary>
    public class ValueLabelPropertiesTab : DisplayControlPropertiesTab
    {
        private IContainer components;
        private Label label10;
        private Label lblFont;
        private ComboBox cboTextAlign;
        private Label lblTextAlign;
        private TextBox txtStaticText;
        private Label lblStaticText;
        private qualelia.Utility.Controls.GenericValueEditor edFont;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueLabelPropertiesTab));
            this.label10 = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboTextAlign = new System.Windows.Forms.ComboBox();
            this.lblTextAlign = new System.Windows.Forms.Label();
            this.lblStaticText = new System.Windows.Forms.Label();
            this.txtStaticText = new System.Windows.Forms.TextBox();
            this.GroupSpecific.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupSpecific
            // 
            this.GroupSpecific.Controls.Add(this.txtStaticText);
            this.GroupSpecific.Controls.Add(this.lblStaticText);
            this.GroupSpecific.Controls.Add(this.cboTextAlign);
            this.GroupSpecific.Controls.Add(this.lblTextAlign);
            this.GroupSpecific.Controls.Add(this.label10);
            this.GroupSpecific.Controls.Add(this.lblFont);
            resources.ApplyResources(this.GroupSpecific, "groupBox3");
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblFont
            // 
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFont.Name = "lblFont";
            // 
            // cboTextAlign
            // 
            this.cboTextAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextAlign.FormattingEnabled = true;
            resources.ApplyResources(this.cboTextAlign, "cboTextAlign");
            this.cboTextAlign.Name = "cboTextAlign";
            // 
            // lblTextAlign
            // 
            resources.ApplyResources(this.lblTextAlign, "lblTextAlign");
            this.lblTextAlign.Name = "lblTextAlign";
            // 
            // lblStaticText
            // 
            resources.ApplyResources(this.lblStaticText, "lblStaticText");
            this.lblStaticText.Name = "lblStaticText";
            // 
            // txtStaticText
            // 
            resources.ApplyResources(this.txtStaticText, "txtStaticText");
            this.txtStaticText.Name = "txtStaticText";
            // 
            // ValueLabelPropertiesTab
            // 
            this.Name = "ValueLabelPropertiesTab";
            resources.ApplyResources(this, "$this");
            this.GroupSpecific.ResumeLayout(false);
            this.GroupSpecific.PerformLayout();
            this.ResumeLayout(false);

        }

        public ValueLabelPropertiesTab()
        {
            InitializeComponent();

            // The font editor is created in code and takes lblFont's size and position, so the
            // label serves as its layout placeholder.
            edFont = new qualelia.Utility.Controls.GenericValueEditor();
            // SaveDatasource casts the editor's value back to Font, so the editor is set to edit
            // that type.
            edFont.EditedType = typeof(Font);
            edFont.Size = lblFont.Size;
            edFont.Location = lblFont.Location;
            this.GroupSpecific.Controls.Add(edFont);
            // Brought to the front so it covers lblFont, which stays in the group underneath it.
            edFont.BringToFront();

            // Clearing first means the list holds exactly the enum names and nothing else.
            cboTextAlign.Items.Clear();
            // The items are ContentAlignment names, so TextAlign is stored and matched as a name
            // string such as "MiddleCenter".
            string[] cas = Enum.GetNames(typeof(ContentAlignment));
            cboTextAlign.Items.AddRange(cas);
        }

        public override string NodeName
        {
            get { return global::qualelia.Client.DisplayControls.Properties.Resources.Control_ValueLabel; }
        }

        public override Image NodeImage
        {
            get { return global::qualelia.Client.DisplayControls.Properties.Resources.ValueLabel; }
        }

        public override void LoadDatasource(object datasource, bool bPreferences)
        {
            // With bPreferences set, the shared preference defaults are loaded instead of the
            // given datasource.
            if (bPreferences)
                base.LoadDatasource(Preferences.DisplayControlValueLabel, bPreferences);
            else
                base.LoadDatasource(datasource, bPreferences);
            // Config is read only after the base load call, whichever source was passed to it.
            PreferencesDisplayControlValueLabel conf = Config as PreferencesDisplayControlValueLabel;

            txtStaticText.Text = conf.StaticText;
            edFont.Value = conf.TextFont;
            // A stored alignment that is not in the list gives IndexOf -1, which selects nothing.
            // Saving then writes null.
            cboTextAlign.SelectedIndex = cboTextAlign.Items.IndexOf(conf.TextAlign);
        }

        public override void SaveDatasource(bool bApplyToPreferences)
        {
            PreferencesDisplayControlValueLabel conf = Config as PreferencesDisplayControlValueLabel;

            conf.StaticText = txtStaticText.Text;
            conf.TextFont = (Font)edFont.Value;
            conf.TextAlign = (string)cboTextAlign.SelectedItem;

            // The base save is called only after all three fields have been written to Config.
            base.SaveDatasource(bApplyToPreferences);
        }
    }
}
