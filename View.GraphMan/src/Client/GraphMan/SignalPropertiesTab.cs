/*
 * Shows a grid for editing the signal settings of a manager's or graph's channels, or the two
 * analog and digital defaults of a PrefGraph. LoadDatasource must run first: it sets the shared
 * state (preference mode, prefGraph, manager and the channel list) and fills the rows.
 * SaveDatasource reads the rows back by position into the same channels or into prefGraph. The
 * colour column holds indices into the manager's signal colours, and grid_CellFormatting paints
 * each such cell in its colour.
 */
namespace qualelia.Client.GraphMan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using qualelia.Client.View;
    using qualelia.Client.GraphMan.Interfaces;

    /// <summary>
    /// Page of the signals: one row per channel of a manager or graph with colour, pen width,
    /// filled and offset. For the defaults (a PrefGraph) the rows are "analog" and "digital" with
    /// pen width and filled only.
    /// </summary>
    internal class SignalPropertiesTab : UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        /// <summary>
        /// Chooses which default PrefGraph is used: Preferences.Graph when true,
        /// Preferences.ScopeGraph otherwise.
        /// </summary>
        private bool isGraphMan;
        private bool bPreferences;
        private PrefGraph prefGraph;
        private IBaseManager manager;
        /// <summary>
        /// Row i of the grid belongs to channels[i]; SaveDatasource depends on this order, which
        /// LoadDatasource sets up.
        /// </summary>
        private List<ChannelRef> channels = new List<ChannelRef>();
        private List<IViewPreferencesNode> nodes = new List<IViewPreferencesNode>();
        private DataGridView grid;
        private DataGridViewComboBoxColumn colColor;

        public SignalPropertiesTab(bool isGraphMan)
        {
            this.isGraphMan = isGraphMan;
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = Properties.Resources.strName;
            colName.ReadOnly = true;
            colName.FillWeight = 250;
            colColor = new DataGridViewComboBoxColumn();
            colColor.HeaderText = Properties.Resources.strColor;
            // The cell values are colour indices, not colours; the items are 0 to NrSignalColors -
            // 1.
            colColor.ValueType = typeof(int);
            DataGridViewTextBoxColumn colPen = new DataGridViewTextBoxColumn();
            colPen.HeaderText = Properties.Resources.strPenWidth;
            colPen.ValueType = typeof(int);
            DataGridViewCheckBoxColumn colFilled = new DataGridViewCheckBoxColumn();
            colFilled.HeaderText = Properties.Resources.strFilled;
            DataGridViewTextBoxColumn colOffset = new DataGridViewTextBoxColumn();
            colOffset.HeaderText = Properties.Resources.strOffset;
            colOffset.ValueType = typeof(float);
            grid.Columns.AddRange(new DataGridViewColumn[] { colName, colColor, colPen, colFilled, colOffset });
            grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
            // Handling DataError keeps the grid from showing its default error dialog for a value
            // that does not convert, e.g. text in the int pen width column.
            grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };
            Controls.Add(grid);
        }

        #region IViewPropertiesNode Members

        public void LoadDatasource(object datasource, bool bPreferences)
        {
            this.bPreferences = bPreferences;
            // Reset on every load, so a PrefGraph passed in an earlier call does not carry over.
            prefGraph = isGraphMan ? Preferences.Graph : Preferences.ScopeGraph;
            channels.Clear();
            grid.Rows.Clear();
            // Cleared first so that for a PrefGraph or any other datasource there are no colour
            // items and formatting paints nothing.
            manager = null;
            if (datasource is IBaseManager)
            {
                manager = (IBaseManager)datasource;
                manager.GetAllChannels(channels);
            }
            else if (datasource is IBaseGraph)
            {
                manager = ((IBaseGraph)datasource).manager;
                ((IBaseGraph)datasource).GetAllChannels(channels);
            }

            colColor.Items.Clear();
            // Without a manager the combo gets no items.
            int nColors = manager != null ? manager.Config.NrSignalColors : 0;
            for (int i = 0; i < nColors; i++)
                colColor.Items.Add(i);
            // Preference rows have only pen width and filled, so the colour column and the offset
            // column (index 4) are hidden.
            colColor.Visible = !bPreferences;
            grid.Columns[4].Visible = !bPreferences;

            // In this case only two rows are shown, row 0 analog and row 1 digital; SaveDatasource
            // in preference mode reads them by these positions.
            if (bPreferences || datasource is PrefGraph)
            {
                if (datasource is PrefGraph)
                    prefGraph = (PrefGraph)datasource;
                grid.Rows.Add(Properties.Resources.Analog, null, prefGraph.AnalogPenWidth, prefGraph.AnalogFilled, null);
                grid.Rows.Add(Properties.Resources.Digital, null, prefGraph.DigitalPenWidth, prefGraph.DigitalFilled, null);
                return;
            }
            foreach (ChannelRef c in channels)
                grid.Rows.Add(c.LegendString, c.ColorIndex >= 0 && c.ColorIndex < nColors ? (object)c.ColorIndex : null, c.PenWidth, c.Filled, c.Offset);
        }

        public void SaveDatasource(bool bApplyToPreferences)
        {
            // Commits the cell still being edited, which EditOnEnter makes likely, so its value is
            // read below.
            grid.EndEdit();
            if (bPreferences)
            {
                // Convert.ToInt32 turns an empty cell into 0, and Math.Max raises it to 1; -3 is
                // likewise saved as 1.
                prefGraph.AnalogPenWidth = Math.Max(1, Convert.ToInt32(grid.Rows[0].Cells[2].Value));
                prefGraph.AnalogFilled = Convert.ToBoolean(grid.Rows[0].Cells[3].Value);
                prefGraph.DigitalPenWidth = Math.Max(1, Convert.ToInt32(grid.Rows[1].Cells[2].Value));
                prefGraph.DigitalFilled = Convert.ToBoolean(grid.Rows[1].Cells[3].Value);
                return;
            }
            // Stops at the shorter of the two counts, so a row without a channel or a channel
            // without a row is skipped.
            for (int i = 0; i < channels.Count && i < grid.Rows.Count; i++)
            {
                DataGridViewRow row = grid.Rows[i];
                ChannelRef c = channels[i];
                // An empty colour cell leaves the channel's current index as it is, e.g. one that
                // was out of range when loaded.
                if (row.Cells[1].Value != null)
                    c.ColorIndex = Convert.ToInt32(row.Cells[1].Value);
                c.PenWidth = Math.Max(1, Convert.ToInt32(row.Cells[2].Value));
                c.Filled = Convert.ToBoolean(row.Cells[3].Value);
                // An empty offset cell converts to 0.
                c.Offset = Convert.ToSingle(row.Cells[4].Value);
                // Copies each channel's pen width and filled into the analog or digital default;
                // with several channels of one kind, the last row wins.
                if (bApplyToPreferences)
                {
                    if (c.Digital)
                    {
                        prefGraph.DigitalPenWidth = c.PenWidth;
                        prefGraph.DigitalFilled = c.Filled;
                    }
                    else
                    {
                        prefGraph.AnalogPenWidth = c.PenWidth;
                        prefGraph.AnalogFilled = c.Filled;
                    }
                }
            }
        }

        /// <summary>
        /// The colour cell shows the signal colour of its index.
        /// </summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the colour column is painted, never the header row (index -1), and only when a
            // manager is known and the cell holds an int index.
            if (e.ColumnIndex != 1 || e.RowIndex < 0 || manager == null || !(grid.Rows[e.RowIndex].Cells[1].Value is int))
                return;
            int index = (int)grid.Rows[e.RowIndex].Cells[1].Value;
            Color[] colors = manager.Config.SignalColors;
            // The index is checked against the colour array itself, separately from the item
            // count.
            if (index >= 0 && index < colors.Length)
            {
                e.CellStyle.BackColor = colors[index];
                // Also setting the selection colour keeps the signal colour visible while the cell
                // is selected.
                e.CellStyle.SelectionBackColor = colors[index];
            }
        }

        public string NodeName
        {
            get { return Properties.Resources.Signals; }
        }

        public Image NodeImage
        {
            get { return Preferences.ImageList.Images[4]; }
        }
        #endregion

        #region IViewPreferencesNode Members

        public Control PreferencesControl
        {
            // The tab is its own preferences page.
            get { return this; }
        }

        public List<IViewPreferencesNode> Nodes
        {
            // Nothing in this class adds to this list.
            get { return nodes; }
        }
        #endregion
    }
}
