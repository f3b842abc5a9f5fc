/*
 * Lets the user edit a map from float threshold to image file path in a two-column grid. The
 * constructor fills the grid and the relative-values box from the caller's map and mode. Clicking
 * an image cell opens a file picker that writes the chosen path into that cell. When the form
 * closes after OK, each row's value and file are checked, and the first bad row blocks the close.
 * The caller then reads Cases and CasesValueMode, which rebuild their results from the grid and
 * the checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Dialog that edits a map from threshold value to image path. Rows are checked when it closes
    /// after OK, and Cases rebuilds the map from the grid.
    /// </summary>
    public class CustomCaseImageEditorForm : Form
    {
        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private DataGridView grdCases;
        private CheckBox chkRelativeValues;
        private OpenFileDialog ofd;
        private DataGridViewTextBoxColumn clmMaxValue;
        private DataGridViewTextBoxColumn clmImage;

        private Dictionary<float, string> cases = new Dictionary<float, string>();
        /// <summary>
        /// Set by the OK click and read by the closing handler to decide whether rows are
        /// validated.
        /// </summary>
        private bool bOk;

        protected override void Dispose(bool disposing)
        {
            if ( disposing )
                if ( this.components != null )
                    this.components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdCases = new System.Windows.Forms.DataGridView();
            this.chkRelativeValues = new System.Windows.Forms.CheckBox();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.clmMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdCases)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(323, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = global::qualelia.Client.DisplayControls.Properties.Resources.OK;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(411, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = global::qualelia.Client.DisplayControls.Properties.Resources.CANCEL;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grdCases
            // 
            this.grdCases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            this.grdCases.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdCases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCases.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmMaxValue,
            this.clmImage});
            this.grdCases.Location = new System.Drawing.Point(12, 12);
            this.grdCases.Name = "grdCases";
            this.grdCases.Size = new System.Drawing.Size(491, 212);
            this.grdCases.TabIndex = 59;
            this.grdCases.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCases_CellClick);
            // 
            // chkRelativeValues
            // 
            this.chkRelativeValues.AutoSize = true;
            this.chkRelativeValues.Location = new System.Drawing.Point(14, 233);
            this.chkRelativeValues.Name = "chkRelativeValues";
            this.chkRelativeValues.Size = new System.Drawing.Size(94, 17);
            this.chkRelativeValues.TabIndex = 60;
            this.chkRelativeValues.Text = global::qualelia.Client.DisplayControls.Properties.Resources.RelativeValues;
            this.chkRelativeValues.UseVisualStyleBackColor = true;
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "*.jpg";
            this.ofd.Filter = "Image files|*.bmp;*.jpg;*.png;*.gif";
            this.ofd.SupportMultiDottedExtensions = true;
            this.ofd.Title = "Select image";
            // 
            // clmMaxValue
            // 
            this.clmMaxValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMaxValue.FillWeight = 25F;
            this.clmMaxValue.HeaderText = global::qualelia.Client.DisplayControls.Properties.Resources.MaxValue;
            this.clmMaxValue.Name = "clmMaxValue";
            this.clmMaxValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clmImage
            // 
            this.clmImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmImage.FillWeight = 30F;
            this.clmImage.HeaderText = "Image";
            this.clmImage.Name = "clmImage";
            this.clmImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CustomCaseImageEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 266);
            this.ControlBox = false;
            this.Controls.Add(this.chkRelativeValues);
            this.Controls.Add(this.grdCases);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CustomCaseImageEditorForm";
            this.Text = "Case";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomCaseEditorForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdCases)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CustomCaseImageEditorForm(Dictionary<float, string> cases, int casesValueMode)
        {
            InitializeComponent();

            // Mode 1 means relative values from 0 to 1. Any other mode leaves the box unchecked,
            // and CasesValueMode then reads back as 0.
            chkRelativeValues.Checked = casesValueMode == 1 ? true : false;

            grdCases.Rows.Clear();
            // Each key becomes one row, in the map's enumeration order. The caller's map is only
            // read here, not changed.
            foreach (float key in cases.Keys)
            {
                float mv = key;
                // The template is cloned and given cells for this grid's columns, so the column
                // indexes used below are valid.
                DataGridViewRow newRow = (DataGridViewRow)grdCases.RowTemplate.Clone();
                newRow.CreateCells(this.grdCases);
                // Values are written in the current culture because Cases and the closing check
                // parse them with float.TryParse, which uses the same culture. For example, 0.5
                // shows as "0,5" under a comma-decimal culture.
                newRow.Cells[clmMaxValue.Index].Value = mv.ToString(CultureInfo.CurrentCulture);
                newRow.Cells[clmImage.Index].Value = cases[key];
                grdCases.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 1 when the box is checked and 0 otherwise, matching the mode value the constructor
        /// accepts.
        /// </summary>
        public int CasesValueMode
        {
            get
            {
                return chkRelativeValues.Checked ? 1 : 0;
            }
        }

        public Dictionary<float, string> Cases
        {
            get
            {
                Dictionary<float, string> dct = new Dictionary<float, string>();
                // Every row is read again on each get, so edits made in the grid show up in the
                // next call.
                for (int i = 0; i < grdCases.Rows.Count; i++)
                {
                    float maxValue = float.NaN;
                    // Rows that fail to parse are skipped here rather than reported.
                    if (!grdCases.Rows[i].IsNewRow && float.TryParse((string)grdCases.Rows[i].Cells[clmMaxValue.Index].Value, out maxValue))
                    {
                        // In relative mode, values outside 0..1 are dropped without notice.
                        if (chkRelativeValues.Checked && (maxValue < 0 || maxValue > 1))
                            continue;
                        // Rows whose file is absent are left out. The indexer overwrites, so with
                        // two rows both set to 0.5 the path from the lower row is kept.
                        if (File.Exists((string)grdCases.Rows[i].Cells[clmImage.Index].Value))
                            dct[maxValue] = (string)grdCases.Rows[i].Cells[clmImage.Index].Value;
                    }
                }
                
                return dct;
            }
        }

        private void CustomCaseEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Starts by allowing the close; only a failing row below sets it back to true.
            e.Cancel = false;
            // Checks run only when OK was clicked, because btnOK_Click sets bOk before FormClosing
            // fires. Closing with Cancel skips them.
            for (int i = 0; i < grdCases.Rows.Count && bOk; i++)
            {
                float maxValue = float.NaN;
                DataGridViewRow r = grdCases.Rows[i];
                DataGridViewCell mv = r.Cells[clmMaxValue.Index];
                DataGridViewCell img = r.Cells[clmImage.Index];
                // && binds tighter than ||, so the range test also reaches the new row. There
                // maxValue stays NaN, every NaN comparison is false, and the row passes.
                if (!r.IsNewRow && !float.TryParse((string)mv.Value, out maxValue) ||
                    chkRelativeValues.Checked && (maxValue < 0 || maxValue > 1))
                {
                    // The invalid-case message is formatted with the image path first and the
                    // value text second.
                    MessageBox.Show(String.Format(CultureInfo.CurrentUICulture, global::qualelia.Client.DisplayControls.Properties.Resources.Case_Invalid, img.Value, mv.Value),
                        global::qualelia.Client.DisplayControls.Properties.Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    // Cleared so that a later Cancel close is not checked again.
                    bOk = false;
                    return;
                }
                // Reached only once the value has passed, so a row reports at most one problem per
                // close attempt.
                if (!r.IsNewRow && !File.Exists((string)img.Value))
                {
                    MessageBox.Show(String.Format(CultureInfo.CurrentUICulture, global::qualelia.Client.DisplayControls.Properties.Resources.Case_ImageInvalid, mv.Value),
                        global::qualelia.Client.DisplayControls.Properties.Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    bOk = false;
                    return;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bOk = true;
        }

        private void grdCases_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so only data rows open the picker. Cancelling
            // the picker leaves the cell as it was.
            if (e.RowIndex >= 0 && e.ColumnIndex == clmImage.Index && ofd.ShowDialog() == DialogResult.OK)
                grdCases.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ofd.FileName;
        }
    }
}
