/*
 * Edits the per-channel signal settings of a display control in a DevExpress banded grid, and
 * picks which channel index feeds the legend and which feeds the statistics. LoadDatasource fills
 * the grid's BindingSource with one ChannelData row per valid channel index and fills both combo
 * boxes. SaveDatasource writes each row back through SetChannelData and stores the two chosen
 * indexes in the control's Configuration. Both methods work only when the datasource is a
 * BaseControl with a Configuration; in preferences mode the group box is disabled and saving does
 * nothing. The ellipsis cells open a channel selector dialog and put its result into the cell.
 */
#region Using directives

using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;

using qualelia.Client.DisplayControls.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;


#endregion
namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Property page for the signals of a display control.
    /// </summary>
    public class DisplayControlPropertiesSignals : System.Windows.Forms.UserControl, IViewPropertiesNode, qualelia.Client.View.IViewPreferencesNode
    {
        /// <summary>
        /// The display control being edited, set by LoadDatasource; null in preferences mode or
        /// when the datasource is not a BaseControl, which makes SaveDatasource do nothing.
        /// </summary>
        private BaseControl ctrl;
        /// <summary>
        /// In control mode, a clone of ctrl.Configuration taken on load and refreshed after each
        /// save; otherwise the datasource cast to PreferencesDisplayControl, which may be null.
        /// </summary>
        private PreferencesDisplayControl config;

        /// <summary>
        /// Child preference nodes exposed through Nodes; this class adds none.
        /// </summary>
        private List<qualelia.Client.View.IViewPreferencesNode> nodes = new List<qualelia.Client.View.IViewPreferencesNode>();

        private System.ComponentModel.IContainer components;
        private GroupBox grpSignals;

        #region IViewPropertiesNode Members
        public DisplayControlPropertiesSignals()
        {
            InitializeComponent();
        }

        public void LoadDatasource(object datasource, bool bPreferences)
        {
            ctrl = datasource as BaseControl;
            // No signal editing here: the group is disabled and nothing is loaded, so the grid and
            // combos keep whatever they held before.
            if (bPreferences || ctrl == null || ctrl.Configuration == null)
            {
                config = datasource as PreferencesDisplayControl;
                grpSignals.Enabled = false;
                return;
            }
            else
                grpSignals.Enabled = true;
            

            // The clone supplies the legend and statistic indexes that the loop matches against.
            config = ctrl.Configuration.Clone();
 
            uint[] indexes = ctrl.GetValidChannelIndexes();
            // All three controls stay in update mode until the end, so clearing and refilling
            // repaints each only once.
            gridControl1.BeginUpdate();
            cboSignalLegend.BeginUpdate();
            cboSignalStatistics.BeginUpdate();
            cboSignalLegend.Items.Clear();
            cboSignalStatistics.Items.Clear();
            ((BindingSource)gridControl1.DataSource).Clear();
            
            // Each index adds a grid row and an entry in both combos. Example: indexes {1, 3, 4}
            // with ChannelIndexLegend 3 and ChannelIndexStatistic 7 select 3 in the legend combo
            // and nothing in the statistics combo.
            foreach (uint index in indexes)
            {
                ((BindingSource)gridControl1.DataSource).Add(ctrl.GetChannelData(index));
                cboSignalLegend.Items.Add(index);
                cboSignalStatistics.Items.Add(index);
                if (index == config.ChannelIndexLegend)
                    cboSignalLegend.SelectedItem = index;
                if (index == config.ChannelIndexStatistic)
                    cboSignalStatistics.SelectedItem = index;
            }
            // When the configured index is not among the valid ones, the first entry is chosen; in
            // the example the statistics combo falls back to 1.
            if (cboSignalLegend.SelectedItem == null && cboSignalLegend.Items.Count > 0)
                cboSignalLegend.SelectedIndex = 0;
            if (cboSignalStatistics.SelectedItem == null && cboSignalStatistics.Items.Count > 0)
                cboSignalStatistics.SelectedIndex = 0;
            cboSignalLegend.EndUpdate();
            cboSignalStatistics.EndUpdate();
            gridControl1.EndUpdate();
        }

        public void SaveDatasource(bool bApplyToPreferences)
        {
            if (ctrl != null && ctrl.Configuration != null)
            {
                // Each row goes back under its own Number, so the grid's sort order does not
                // matter.
                foreach (object data in ((BindingSource)gridControl1.DataSource))
                {
                    if (data == null)
                        break;
                    // The exact type test skips rows of any type derived from ChannelData.
                    if (data.GetType() == typeof(ChannelData))
                        ctrl.SetChannelData(((ChannelData)data).Number, (ChannelData)data);
                }

                // Combo items were added as boxed uint values, so unboxing to uint matches them.
                if (cboSignalLegend.SelectedItem != null) ctrl.Configuration.ChannelIndexLegend = (uint)cboSignalLegend.SelectedItem;
                if (cboSignalStatistics.SelectedItem != null) ctrl.Configuration.ChannelIndexStatistic = (uint)cboSignalStatistics.SelectedItem;
                // Refresh the snapshot so it matches what was just saved.
                config = ctrl.Configuration.Clone();
            }
        }
        #endregion

        #region IViewPreferencesNode Members

        public virtual string NodeName
        {
            get { return Resources.Signals; }
        }

        public virtual System.Drawing.Image NodeImage
        {
            get { return Preferences.ImageList.Images[0]; }
        }

        public System.Windows.Forms.Control PreferencesControl
        {
            get { return this; }
        }

        public List<qualelia.Client.View.IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }

        #endregion

        #region DXUI

        /// <summary>
        /// Shared by all five signal button columns: sender is the grid's in-place ButtonEdit,
        /// whose EditValue is the cell's ChannelRef. On OK the dialog's Data becomes the cell
        /// value; on any other result the cell is left unchanged.
        /// </summary>
        private void Signal_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit btn = (ButtonEdit)sender;
            CustomChannelSelector frm = new CustomChannelSelector((ChannelRef)btn.EditValue);
            
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == DialogResult.OK)
                btn.EditValue = frm.Data;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns channelDataBindingSource.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.Windows.Forms.BindingSource channelDataBindingSource;
        /// <summary>
        /// Its DataSource is channelDataBindingSource; the load and save methods reach the rows by
        /// casting DataSource to BindingSource.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSignal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAutoscale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMinimum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMinimumSignal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaximum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaximumSignal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWarning;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWarningSignal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDanger;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDangerSignal;

        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnSelectSignal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAutoscale;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nupMinimum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nupMaximum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nupWarning;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit nupDanger;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnSelectMinimumSignal;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnSelectMaximumSignal;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnSelectWarningSignal;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnSelectDangerSignal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSignalStatistics;
        private System.Windows.Forms.Label lblSignalLegend;
        private System.Windows.Forms.ComboBox cboSignalStatistics;
        private System.Windows.Forms.ComboBox cboSignalLegend;

        
        /// <summary>
        /// Builds the grid with eleven columns bound by field name to ChannelData. It sorts rows by
        /// Number ascending, keeps Number read-only and unfocusable, and hides the navigator's
        /// append and remove buttons, so rows come only from LoadDatasource. A panel docked at the
        /// bottom holds the two drop-down-list combos and their labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSignals = new System.Windows.Forms.GroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.channelDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSignal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnSelectSignal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colAutoscale = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.chkAutoscale = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colMinimum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.nupMinimum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colMinimumSignal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnSelectMinimumSignal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colMaximum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.nupMaximum = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colMaximumSignal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnSelectMaximumSignal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colWarning = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.nupDanger = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colWarningSignal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnSelectWarningSignal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDanger = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDangerSignal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnSelectDangerSignal = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.nupWarning = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboSignalStatistics = new System.Windows.Forms.ComboBox();
            this.cboSignalLegend = new System.Windows.Forms.ComboBox();
            this.lblSignalStatistics = new System.Windows.Forms.Label();
            this.lblSignalLegend = new System.Windows.Forms.Label();
            this.grpSignals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoscale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMinimumSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMaximumSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectWarningSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectDangerSignal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWarning)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSignals
            // 
            this.grpSignals.Controls.Add(this.gridControl1);
            this.grpSignals.Controls.Add(this.panel1);
            this.grpSignals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSignals.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpSignals.Location = new System.Drawing.Point(0, 0);
            this.grpSignals.Name = "grpSignals";
            this.grpSignals.Size = new System.Drawing.Size(445, 341);
            this.grpSignals.TabIndex = 17;
            this.grpSignals.TabStop = false;
            this.grpSignals.Text = Resources.Signals;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.channelDataBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(3, 16);
            this.gridControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnSelectSignal,
            this.chkAutoscale,
            this.nupMinimum,
            this.nupMaximum,
            this.nupWarning,
            this.nupDanger,
            this.btnSelectMinimumSignal,
            this.btnSelectMaximumSignal,
            this.btnSelectWarningSignal,
            this.btnSelectDangerSignal});
            this.gridControl1.Size = new System.Drawing.Size(439, 249);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // channelDataBindingSource
            // 
            this.channelDataBindingSource.DataSource = typeof(ChannelData);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colNumber,
            this.colSignal,
            this.colAutoscale,
            this.colMinimum,
            this.colMinimumSignal,
            this.colMaximum,
            this.colMaximumSignal,
            this.colWarning,
            this.colWarningSignal,
            this.colDanger,
            this.colDangerSignal});
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.HorzScrollStep = 1;
            this.advBandedGridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsCustomization.AllowColumnMoving = false;
            this.advBandedGridView1.OptionsCustomization.AllowGroup = false;
            this.advBandedGridView1.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.advBandedGridView1.OptionsDetail.ShowDetailTabs = false;
            this.advBandedGridView1.OptionsDetail.SmartDetailExpand = false;
            this.advBandedGridView1.OptionsFilter.AllowFilterEditor = false;
            this.advBandedGridView1.OptionsHint.ShowBandHeaderHints = false;
            this.advBandedGridView1.OptionsHint.ShowCellHints = false;
            this.advBandedGridView1.OptionsHint.ShowColumnHeaderHints = false;
            this.advBandedGridView1.OptionsLayout.Columns.AddNewColumns = false;
            this.advBandedGridView1.OptionsLayout.Columns.RemoveOldColumns = false;
            this.advBandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.advBandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.advBandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowDetailButtons = false;
            this.advBandedGridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            this.advBandedGridView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.advBandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.advBandedGridView1.SynchronizeClones = false;
            this.advBandedGridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colNumber);
            this.gridBand1.Columns.Add(this.colSignal);
            this.gridBand1.Columns.Add(this.colAutoscale);
            this.gridBand1.Columns.Add(this.colMinimum);
            this.gridBand1.Columns.Add(this.colMinimumSignal);
            this.gridBand1.Columns.Add(this.colMaximum);
            this.gridBand1.Columns.Add(this.colMaximumSignal);
            this.gridBand1.Columns.Add(this.colWarning);
            this.gridBand1.Columns.Add(this.colWarningSignal);
            this.gridBand1.Columns.Add(this.colDanger);
            this.gridBand1.Columns.Add(this.colDangerSignal);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 1020;
            // 
            // colNumber
            // 
            this.colNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colNumber.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colNumber.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colNumber.Caption = Resources.Number;
            this.colNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNumber.FieldName = "Number";
            this.colNumber.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colNumber.MinWidth = 50;
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.AllowFocus = false;
            this.colNumber.OptionsColumn.AllowMove = false;
            this.colNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colNumber.Visible = true;
            this.colNumber.Width = 50;
            // 
            // colSignal
            // 
            this.colSignal.Caption = Resources.Signals;
            this.colSignal.ColumnEdit = this.btnSelectSignal;
            this.colSignal.FieldName = "Signal";
            this.colSignal.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colSignal.MinWidth = 120;
            this.colSignal.Name = "colSignal";
            this.colSignal.OptionsColumn.AllowMove = false;
            this.colSignal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colSignal.Visible = true;
            this.colSignal.Width = 120;
            // 
            // btnSelectSignal
            // 
            this.btnSelectSignal.AutoHeight = false;
            this.btnSelectSignal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btnSelectSignal.LookAndFeel.UseWindowsXPTheme = true;
            this.btnSelectSignal.Name = "btnSelectSignal";
            this.btnSelectSignal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnSelectSignal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Signal_ButtonClick);
            // 
            // colAutoscale
            // 
            this.colAutoscale.Caption = Resources.AutoScale;
            this.colAutoscale.ColumnEdit = this.chkAutoscale;
            this.colAutoscale.FieldName = "Autoscale";
            this.colAutoscale.MinWidth = 70;
            this.colAutoscale.Name = "colAutoscale";
            this.colAutoscale.Visible = true;
            this.colAutoscale.Width = 70;
            // 
            // chkAutoscale
            // 
            this.chkAutoscale.AutoHeight = false;
            this.chkAutoscale.Caption = Resources.AutoScale;
            this.chkAutoscale.Name = "chkAutoscale";
            this.chkAutoscale.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // colMinimum
            // 
            this.colMinimum.AppearanceCell.Options.UseTextOptions = true;
            this.colMinimum.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colMinimum.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colMinimum.Caption = Resources.MinimumText;
            this.colMinimum.ColumnEdit = this.nupMinimum;
            this.colMinimum.DisplayFormat.FormatString = "n2";
            this.colMinimum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMinimum.FieldName = "FixedMinimum";
            this.colMinimum.MinWidth = 75;
            this.colMinimum.Name = "colMinimum";
            this.colMinimum.Visible = true;
            // 
            // nupMinimum
            // 
            this.nupMinimum.AutoHeight = false;
            this.nupMinimum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nupMinimum.DisplayFormat.FormatString = "n2";
            this.nupMinimum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupMinimum.EditFormat.FormatString = "n2";
            this.nupMinimum.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupMinimum.Mask.EditMask = "n2";
            this.nupMinimum.Name = "nupMinimum";
            // 
            // colMinimumSignal
            // 
            this.colMinimumSignal.Caption = Resources.MinimumSignalText;
            this.colMinimumSignal.ColumnEdit = this.btnSelectMinimumSignal;
            this.colMinimumSignal.FieldName = "MinSignal";
            this.colMinimumSignal.MinWidth = 120;
            this.colMinimumSignal.Name = "colMinimumSignal";
            this.colMinimumSignal.Visible = true;
            this.colMinimumSignal.Width = 120;
            // 
            // btnSelectMinimumSignal
            // 
            this.btnSelectMinimumSignal.AutoHeight = false;
            this.btnSelectMinimumSignal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btnSelectMinimumSignal.Name = "btnSelectMinimumSignal";
            this.btnSelectMinimumSignal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnSelectMinimumSignal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Signal_ButtonClick);
            
            // 
            // colMaximum
            // 
            this.colMaximum.AppearanceCell.Options.UseTextOptions = true;
            this.colMaximum.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colMaximum.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colMaximum.Caption = Resources.MaximumText;
            this.colMaximum.ColumnEdit = this.nupMaximum;
            this.colMaximum.DisplayFormat.FormatString = "n2";
            this.colMaximum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMaximum.FieldName = "FixedMaximum";
            this.colMaximum.MinWidth = 75;
            this.colMaximum.Name = "colMaximum";
            this.colMaximum.Visible = true;
            // 
            // nupMaximum
            // 
            this.nupMaximum.AutoHeight = false;
            this.nupMaximum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nupMaximum.DisplayFormat.FormatString = "n2";
            this.nupMaximum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupMaximum.EditFormat.FormatString = "n2";
            this.nupMaximum.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupMaximum.Mask.EditMask = "n2";
            this.nupMaximum.Name = "nupMaximum";
            // 
            // colMaximumSignal
            // 
            this.colMaximumSignal.Caption = Resources.MaxmimumSignalText;
            this.colMaximumSignal.ColumnEdit = this.btnSelectMaximumSignal;
            this.colMaximumSignal.FieldName = "MaxSignal";
            this.colMaximumSignal.MinWidth = 120;
            this.colMaximumSignal.Name = "colMaximumSignal";
            this.colMaximumSignal.Visible = true;
            this.colMaximumSignal.Width = 120;
            // 
            // btnSelectMaximumSignal
            // 
            this.btnSelectMaximumSignal.AutoHeight = false;
            this.btnSelectMaximumSignal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btnSelectMaximumSignal.Name = "btnSelectMaximumSignal";
            this.btnSelectMaximumSignal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnSelectMaximumSignal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Signal_ButtonClick);
            // 
            // colWarning
            // 
            this.colWarning.Caption = Resources.WarningText;
            this.colWarning.ColumnEdit = this.nupDanger;
            this.colWarning.DisplayFormat.FormatString = "n2";
            this.colWarning.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWarning.FieldName = "FixedWarning";
            this.colWarning.MinWidth = 75;
            this.colWarning.Name = "colWarning";
            this.colWarning.Visible = true;
            // 
            // nupDanger
            // 
            this.nupDanger.AutoHeight = false;
            this.nupDanger.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nupDanger.DisplayFormat.FormatString = "n2";
            this.nupDanger.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupDanger.EditFormat.FormatString = "n2";
            this.nupDanger.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupDanger.Mask.EditMask = "n2";
            this.nupDanger.Name = "nupDanger";
            // 
            // colWarningSignal
            // 
            this.colWarningSignal.Caption = Resources.WarningSignalText;
            this.colWarningSignal.ColumnEdit = this.btnSelectWarningSignal;
            this.colWarningSignal.FieldName = "WarningLevelSignal";
            this.colWarningSignal.MinWidth = 120;
            this.colWarningSignal.Name = "colWarningSignal";
            this.colWarningSignal.Visible = true;
            this.colWarningSignal.Width = 120;
            // 
            // btnSelectWarningSignal
            // 
            this.btnSelectWarningSignal.AutoHeight = false;
            this.btnSelectWarningSignal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "^...", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btnSelectWarningSignal.Name = "btnSelectWarningSignal";
            this.btnSelectWarningSignal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnSelectWarningSignal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Signal_ButtonClick);
            // 
            // colDanger
            // 
            this.colDanger.Caption = Resources.DangerText;
            this.colDanger.ColumnEdit = this.nupDanger;
            this.colDanger.DisplayFormat.FormatString = "n2";
            this.colDanger.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDanger.FieldName = "FixedDanger";
            this.colDanger.MinWidth = 75;
            this.colDanger.Name = "colDanger";
            this.colDanger.Visible = true;
            // 
            // colDangerSignal
            // 
            this.colDangerSignal.Caption = Resources.DangerSignalText;
            this.colDangerSignal.ColumnEdit = this.btnSelectDangerSignal;
            this.colDangerSignal.FieldName = "DangerLevelSignal";
            this.colDangerSignal.MinWidth = 120;
            this.colDangerSignal.Name = "colDangerSignal";
            this.colDangerSignal.Visible = true;
            this.colDangerSignal.Width = 120;
            // 
            // btnSelectDangerSignal
            // 
            this.btnSelectDangerSignal.AutoHeight = false;
            this.btnSelectDangerSignal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btnSelectDangerSignal.Name = "btnSelectDangerSignal";
            this.btnSelectDangerSignal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnSelectDangerSignal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Signal_ButtonClick);
            // 
            // nupWarning
            // 
            this.nupWarning.AutoHeight = false;
            this.nupWarning.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nupWarning.DisplayFormat.FormatString = "n2";
            this.nupWarning.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupWarning.EditFormat.FormatString = "n2";
            this.nupWarning.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nupWarning.Mask.EditMask = "n2";
            this.nupWarning.Name = "nupWarning";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboSignalStatistics);
            this.panel1.Controls.Add(this.cboSignalLegend);
            this.panel1.Controls.Add(this.lblSignalStatistics);
            this.panel1.Controls.Add(this.lblSignalLegend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 265);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 73);
            this.panel1.TabIndex = 2;
            // 
            // cboSignalStatistics
            // 
            this.cboSignalStatistics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSignalStatistics.FormattingEnabled = true;
            this.cboSignalStatistics.Location = new System.Drawing.Point(124, 40);
            this.cboSignalStatistics.Name = "cboSignalStatistics";
            this.cboSignalStatistics.Size = new System.Drawing.Size(65, 21);
            this.cboSignalStatistics.TabIndex = 3;
            // 
            // cboSignalLegend
            // 
            this.cboSignalLegend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSignalLegend.FormattingEnabled = true;
            this.cboSignalLegend.Location = new System.Drawing.Point(124, 7);
            this.cboSignalLegend.Name = "cboSignalLegend";
            this.cboSignalLegend.Size = new System.Drawing.Size(65, 21);
            this.cboSignalLegend.TabIndex = 2;
            // 
            // lblSignalStatistics
            // 
            this.lblSignalStatistics.AutoSize = true;
            this.lblSignalStatistics.Location = new System.Drawing.Point(3, 43);
            this.lblSignalStatistics.Name = "lblSignalStatistics";
            this.lblSignalStatistics.Size = new System.Drawing.Size(88, 13);
            this.lblSignalStatistics.TabIndex = 1;
            this.lblSignalStatistics.Text = Resources.SignalStatisticText;
            // 
            // lblSignalLegend
            // 
            this.lblSignalLegend.AutoSize = true;
            this.lblSignalLegend.Location = new System.Drawing.Point(3, 10);
            this.lblSignalLegend.Name = "lblSignalLegend";
            this.lblSignalLegend.Size = new System.Drawing.Size(80, 13);
            this.lblSignalLegend.TabIndex = 0;
            this.lblSignalLegend.Text = Resources.SignalLegendText;
            // 
            // DisplayControlPropertiesSignals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSignals);
            this.Name = "DisplayControlPropertiesSignals";
            this.Size = new System.Drawing.Size(445, 341);
            this.grpSignals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoscale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMinimumSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectMaximumSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectWarningSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectDangerSignal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupWarning)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
