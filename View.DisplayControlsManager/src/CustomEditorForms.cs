/*
 * Modal editor dialogs for display-control properties: a shared base lays out OK and Cancel at the
 * bottom right and lets each dialog add one content control filling the rest. The label editor
 * shows one grid row per division, the case editor a grid of names and upper values plus a
 * relative-values check box, and the channel selector either the host's channel tree or a plain id
 * text box. Callers read Data, Cases or CasesValueMode after the dialog closes; the case and
 * channel dialogs check or convert their input in FormClosing, and only on an OK close.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using qualelia.Client.View;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Base of the small editor dialogs: a content area above OK and Cancel.
    /// </summary>
    public class CustomEditorDialog : Form
    {
        protected Button btnOK;
        protected Button btnCancel;

        public CustomEditorDialog()
        {
            btnOK = new Button();
            btnCancel = new Button();
            btnOK.Text = Properties.Resources.OK;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Text = Properties.Resources.CANCEL;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(360, 280);
            // Both buttons are 80x24 at y = 280 - 32 = 248: Cancel at x = 272 ends 8 px from the
            // right edge, OK at x = 184 ends 8 px before Cancel.
            btnOK.SetBounds(ClientSize.Width - 176, ClientSize.Height - 32, 80, 24);
            btnCancel.SetBounds(ClientSize.Width - 88, ClientSize.Height - 32, 80, 24);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter and Esc act as OK and Cancel; the DialogResult set on each button is what
            // closes the modal dialog.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Adds a control that fills the area above the buttons.
        /// </summary>
        protected void AddContent(Control content, int bottomReserve)
        {
            // Leaves an 8 px margin, 48 px for the buttons and bottomReserve px for extra controls
            // below; on the 360x280 client, a reserve of 0 gives 344x224 and a reserve of 24 gives
            // height 200. It uses ClientSize at call time, so it is called before any resize.
            content.SetBounds(8, 8, ClientSize.Width - 16, ClientSize.Height - 48 - bottomReserve);
            content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(content);
        }
    }

    /// <summary>
    /// Edits one label per scale division.
    /// </summary>
    public class CustomLabelEditorForm : CustomEditorDialog
    {
        private DataGridView grdLabels = new DataGridView();

        public CustomLabelEditorForm(StringCollection labels, int count)
        {
            Text = "Labels";
            grdLabels.AllowUserToAddRows = false;
            grdLabels.AllowUserToDeleteRows = false;
            grdLabels.Columns.Add("clmLabel", "Label");
            grdLabels.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Exactly count rows: labels missing beyond the collection become empty, labels past
            // count are dropped; labels a, b with count 3 give a, b and an empty row.
            for (int i = 0; i < count; i++)
            {
                int row = grdLabels.Rows.Add(labels != null && i < labels.Count ? labels[i] : string.Empty);
                // Row headers number the divisions from 1.
                grdLabels.Rows[row].HeaderCell.Value = (i + 1).ToString(CultureInfo.CurrentUICulture);
            }
            AddContent(grdLabels, 0);
        }

        public StringCollection Data
        {
            get
            {
                // Commits the cell being edited so its text is included.
                grdLabels.EndEdit();
                StringCollection data = new StringCollection();
                foreach (DataGridViewRow r in grdLabels.Rows)
                    data.Add(r.Cells[0].Value as string ?? string.Empty);
                return data;
            }
        }
    }

    /// <summary>
    /// Edits the cases of a multi-position switch: a name and the upper value of each case,
    /// either as values or relative (0 to 1) to the range.
    /// </summary>
    public class CustomCaseEditorForm : CustomEditorDialog
    {
        private DataGridView grdCases = new DataGridView();
        private CheckBox chkRelativeValues = new CheckBox();

        public CustomCaseEditorForm(Dictionary<string, float> cases, int casesValueMode)
        {
            Text = "Case";
            grdCases.Columns.Add("clmCase", "Case");
            grdCases.Columns.Add("clmMaxValue", Properties.Resources.MaxValue);
            grdCases.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (cases != null)
                foreach (KeyValuePair<string, float> c in cases)
                    grdCases.Rows.Add(c.Key, c.Value.ToString(CultureInfo.CurrentCulture));
            AddContent(grdCases, 24);
            chkRelativeValues.Text = Properties.Resources.RelativeValues;
            // Mode 1 means relative; any other mode leaves the box unchecked and CasesValueMode
            // then reports 0.
            chkRelativeValues.Checked = casesValueMode == 1;
            // At y = 280 - 64 = 216 the box sits in the 24 px reserved between the grid's end at
            // 208 and the buttons at 248.
            chkRelativeValues.SetBounds(8, ClientSize.Height - 64, 200, 20);
            chkRelativeValues.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Controls.Add(chkRelativeValues);
            FormClosing += new FormClosingEventHandler(CustomCaseEditorForm_FormClosing);
        }

        public int CasesValueMode
        {
            get { return chkRelativeValues.Checked ? 1 : 0; }
        }

        /// <summary>
        /// Rows with a name and a value that parses (within 0 to 1 in relative mode); a later row
        /// with the same name replaces the earlier one.
        /// </summary>
        public Dictionary<string, float> Cases
        {
            get
            {
                Dictionary<string, float> dct = new Dictionary<string, float>();
                float value;
                foreach (DataGridViewRow r in grdCases.Rows)
                    if (!r.IsNewRow && IsValid(r, out value))
                        dct[(string)r.Cells[0].Value] = value;
                return dct;
            }
        }

        private bool IsValid(DataGridViewRow r, out float value)
        {
            // Assigned first because the out value must be set even when the name check fails.
            value = float.NaN;
            // A row needs a non-empty name, a second cell that parses as a float in the current
            // culture, and, in relative mode, a value from 0 to 1: 1.5 passes in absolute mode but
            // fails in relative mode.
            return !string.IsNullOrEmpty(r.Cells[0].Value as string)
                && float.TryParse(Convert.ToString(r.Cells[1].Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && (!chkRelativeValues.Checked || (value >= 0 && value <= 1));
        }

        private void CustomCaseEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or the close box ends the dialog without any check.
            if (DialogResult != DialogResult.OK)
                return;
            float value;
            foreach (DataGridViewRow r in grdCases.Rows)
                if (!r.IsNewRow && !IsValid(r, out value))
                {
                    MessageBox.Show(this, String.Format(CultureInfo.CurrentUICulture, Properties.Resources.Case_Invalid, r.Cells[0].Value, r.Cells[1].Value),
                        Properties.Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Keeps the dialog open so the user can correct the row; only the first
                    // invalid row is reported.
                    e.Cancel = true;
                    return;
                }
        }
    }

    /// <summary>
    /// Picks a channel from the host's channel tree (or by id when the host has no tree).
    /// </summary>
    public class CustomChannelSelector : CustomEditorDialog
    {
        private IChannelTree tree;
        private TextBox txtId;
        private ChannelRef data;

        public CustomChannelSelector(ChannelRef channel)
        {
            Text = Properties.Resources.Signals;
            data = channel;
            string id = channel != null ? channel.Id : string.Empty;
            // Only a host implementing IViewHost2 supplies a channel tree; with no such host the
            // id is typed into a text box.
            IViewHost2 host = GraphManViewPlugin.Host as IViewHost2;
            if (host != null)
            {
                tree = host.CreateChannelTree();
                tree.AllowDrag = false;
                tree.MultiSelect = false;
                if (!string.IsNullOrEmpty(id))
                    tree.SelectedChannel = id;
                // Double-clicking a channel closes the dialog as OK, passing through the same
                // FormClosing step as the button.
                tree.DoubleClick += delegate { DialogResult = DialogResult.OK; };
                AddContent(tree.Control, 0);
            }
            else
            {
                txtId = new TextBox();
                txtId.Text = id;
                AddContent(txtId, 0);
            }
            FormClosing += new FormClosingEventHandler(CustomChannelSelector_FormClosing);
        }

        /// <summary>
        /// The chosen channel; null when none was chosen.
        /// </summary>
        public ChannelRef Data
        {
            get { return data; }
        }

        private void CustomChannelSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // txtId exists only when no tree was created.
            string id = tree != null ? tree.SelectedChannel : txtId.Text.Trim();
            // An unchanged id keeps the existing ChannelRef object.
            if (data != null && data.Id == id)
                return;
            // An empty id means no channel is chosen, so Data becomes null.
            data = string.IsNullOrEmpty(id) ? null : new ChannelRef(id);
        }
    }
}
