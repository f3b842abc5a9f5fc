namespace qualelia.Client.GraphMan
{
    partial class TriggerPropertiesTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerPropertiesTab));
            this.spDelayAautoSamples = new System.Windows.Forms.NumericUpDown();
            this.spDelayResetValue = new System.Windows.Forms.NumericUpDown();
            this.spDelayValueA = new System.Windows.Forms.NumericUpDown();
            this.spDelayResetAutoSamples = new System.Windows.Forms.NumericUpDown();
            this.lblDelayAautoSamples = new System.Windows.Forms.Label();
            this.spDelayResetTime = new System.Windows.Forms.NumericUpDown();
            this.cboDelayAmode = new System.Windows.Forms.ComboBox();
            this.grpDelayA = new System.Windows.Forms.GroupBox();
            this.lblDelayAmode = new System.Windows.Forms.Label();
            this.cboDelayAslope = new System.Windows.Forms.ComboBox();
            this.lbDelayAslope = new System.Windows.Forms.Label();
            this.lblDelayAvalue = new System.Windows.Forms.Label();
            this.channelInfoDelayA = new qualelia.Client.GraphMan.ChannelInformation();
            this.lblDelayBslope = new System.Windows.Forms.Label();
            this.lblDelayResetTime = new System.Windows.Forms.Label();
            this.lblDelayResetAutoSamples = new System.Windows.Forms.Label();
            this.cboDelayResetMode = new System.Windows.Forms.ComboBox();
            this.lblDelayResetMode = new System.Windows.Forms.Label();
            this.cboDelayResetSlope = new System.Windows.Forms.ComboBox();
            this.lblDelayResetSlope = new System.Windows.Forms.Label();
            this.lblDelayResetValue = new System.Windows.Forms.Label();
            this.grpDelayReset = new System.Windows.Forms.GroupBox();
            this.channelInfoDelayReset = new qualelia.Client.GraphMan.ChannelInformation();
            this.cboDelayBslope = new System.Windows.Forms.ComboBox();
            this.spFixedAutosamples = new System.Windows.Forms.NumericUpDown();
            this.spDelayEvent = new System.Windows.Forms.NumericUpDown();
            this.spFixedValue = new System.Windows.Forms.NumericUpDown();
            this.spDelayTime = new System.Windows.Forms.NumericUpDown();
            this.lblFixedAutoSamples = new System.Windows.Forms.Label();
            this.tabTriggerFixed = new Crownwood.DotNetMagic.Controls.TabPage();
            this.grpFixed = new System.Windows.Forms.GroupBox();
            this.cboFixedMode = new System.Windows.Forms.ComboBox();
            this.lblFixedMode = new System.Windows.Forms.Label();
            this.cboFixedSlope = new System.Windows.Forms.ComboBox();
            this.lblFixedSlope = new System.Windows.Forms.Label();
            this.lblFixedValue = new System.Windows.Forms.Label();
            this.channelInfoFixed = new qualelia.Client.GraphMan.ChannelInformation();
            this.tabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabTriggerDelayed = new Crownwood.DotNetMagic.Controls.TabPage();
            this.grpDelayB = new System.Windows.Forms.GroupBox();
            this.spDelayBautoSamples = new System.Windows.Forms.NumericUpDown();
            this.spDelayValueB = new System.Windows.Forms.NumericUpDown();
            this.lblDelayBvalue = new System.Windows.Forms.Label();
            this.lblDelayEvent = new System.Windows.Forms.Label();
            this.lblDelayTime = new System.Windows.Forms.Label();
            this.lblDelayBautoSamples = new System.Windows.Forms.Label();
            this.cboDelayBmode = new System.Windows.Forms.ComboBox();
            this.lblDelayBmode = new System.Windows.Forms.Label();
            this.channelInfoDelayB = new qualelia.Client.GraphMan.ChannelInformation();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spDelayAautoSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayValueA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetAutoSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetTime)).BeginInit();
            this.grpDelayA.SuspendLayout();
            this.grpDelayReset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spFixedAutosamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFixedValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayTime)).BeginInit();
            this.tabTriggerFixed.SuspendLayout();
            this.grpFixed.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabTriggerDelayed.SuspendLayout();
            this.grpDelayB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayBautoSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayValueB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // spDelayAautoSamples
            // 
            resources.ApplyResources(this.spDelayAautoSamples, "spDelayAautoSamples");
            this.spDelayAautoSamples.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spDelayAautoSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDelayAautoSamples.Name = "spDelayAautoSamples";
            this.spDelayAautoSamples.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // spDelayResetValue
            // 
            resources.ApplyResources(this.spDelayResetValue, "spDelayResetValue");
            this.spDelayResetValue.DecimalPlaces = 2;
            this.spDelayResetValue.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spDelayResetValue.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spDelayResetValue.Name = "spDelayResetValue";
            // 
            // spDelayValueA
            // 
            resources.ApplyResources(this.spDelayValueA, "spDelayValueA");
            this.spDelayValueA.DecimalPlaces = 2;
            this.spDelayValueA.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spDelayValueA.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spDelayValueA.Name = "spDelayValueA";
            // 
            // spDelayResetAutoSamples
            // 
            resources.ApplyResources(this.spDelayResetAutoSamples, "spDelayResetAutoSamples");
            this.spDelayResetAutoSamples.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spDelayResetAutoSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDelayResetAutoSamples.Name = "spDelayResetAutoSamples";
            this.spDelayResetAutoSamples.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lblDelayAautoSamples
            // 
            resources.ApplyResources(this.lblDelayAautoSamples, "lblDelayAautoSamples");
            this.lblDelayAautoSamples.Name = "lblDelayAautoSamples";
            // 
            // spDelayResetTime
            // 
            resources.ApplyResources(this.spDelayResetTime, "spDelayResetTime");
            this.spDelayResetTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spDelayResetTime.Name = "spDelayResetTime";
            this.spDelayResetTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // cboDelayAmode
            // 
            this.cboDelayAmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayAmode, "cboDelayAmode");
            this.cboDelayAmode.Name = "cboDelayAmode";
            this.cboDelayAmode.SelectedIndexChanged += new System.EventHandler(this.cboDelayAmode_SelectedIndexChanged);
            // 
            // grpDelayA
            // 
            this.grpDelayA.Controls.Add(this.spDelayAautoSamples);
            this.grpDelayA.Controls.Add(this.spDelayValueA);
            this.grpDelayA.Controls.Add(this.lblDelayAautoSamples);
            this.grpDelayA.Controls.Add(this.cboDelayAmode);
            this.grpDelayA.Controls.Add(this.lblDelayAmode);
            this.grpDelayA.Controls.Add(this.cboDelayAslope);
            this.grpDelayA.Controls.Add(this.lbDelayAslope);
            this.grpDelayA.Controls.Add(this.lblDelayAvalue);
            this.grpDelayA.Controls.Add(this.channelInfoDelayA);
            resources.ApplyResources(this.grpDelayA, "grpDelayA");
            this.grpDelayA.Name = "grpDelayA";
            this.grpDelayA.TabStop = false;
            // 
            // lblDelayAmode
            // 
            resources.ApplyResources(this.lblDelayAmode, "lblDelayAmode");
            this.lblDelayAmode.Name = "lblDelayAmode";
            // 
            // cboDelayAslope
            // 
            this.cboDelayAslope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayAslope, "cboDelayAslope");
            this.cboDelayAslope.Name = "cboDelayAslope";
            // 
            // lbDelayAslope
            // 
            resources.ApplyResources(this.lbDelayAslope, "lbDelayAslope");
            this.lbDelayAslope.Name = "lbDelayAslope";
            // 
            // lblDelayAvalue
            // 
            resources.ApplyResources(this.lblDelayAvalue, "lblDelayAvalue");
            this.lblDelayAvalue.Name = "lblDelayAvalue";
            // 
            // channelInfoDelayA
            // 
            resources.ApplyResources(this.channelInfoDelayA, "channelInfoDelayA");
            this.channelInfoDelayA.Name = "channelInfoDelayA";
            this.channelInfoDelayA.SelectedChannel = null;
            // 
            // lblDelayBslope
            // 
            resources.ApplyResources(this.lblDelayBslope, "lblDelayBslope");
            this.lblDelayBslope.Name = "lblDelayBslope";
            // 
            // lblDelayResetTime
            // 
            resources.ApplyResources(this.lblDelayResetTime, "lblDelayResetTime");
            this.lblDelayResetTime.Name = "lblDelayResetTime";
            // 
            // lblDelayResetAutoSamples
            // 
            resources.ApplyResources(this.lblDelayResetAutoSamples, "lblDelayResetAutoSamples");
            this.lblDelayResetAutoSamples.Name = "lblDelayResetAutoSamples";
            // 
            // cboDelayResetMode
            // 
            this.cboDelayResetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayResetMode, "cboDelayResetMode");
            this.cboDelayResetMode.Name = "cboDelayResetMode";
            this.cboDelayResetMode.SelectedIndexChanged += new System.EventHandler(this.cboDelayResetMode_SelectedIndexChanged);
            // 
            // lblDelayResetMode
            // 
            resources.ApplyResources(this.lblDelayResetMode, "lblDelayResetMode");
            this.lblDelayResetMode.Name = "lblDelayResetMode";
            // 
            // cboDelayResetSlope
            // 
            this.cboDelayResetSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayResetSlope, "cboDelayResetSlope");
            this.cboDelayResetSlope.Name = "cboDelayResetSlope";
            // 
            // lblDelayResetSlope
            // 
            resources.ApplyResources(this.lblDelayResetSlope, "lblDelayResetSlope");
            this.lblDelayResetSlope.Name = "lblDelayResetSlope";
            // 
            // lblDelayResetValue
            // 
            resources.ApplyResources(this.lblDelayResetValue, "lblDelayResetValue");
            this.lblDelayResetValue.Name = "lblDelayResetValue";
            // 
            // grpDelayReset
            // 
            this.grpDelayReset.Controls.Add(this.spDelayResetTime);
            this.grpDelayReset.Controls.Add(this.spDelayResetValue);
            this.grpDelayReset.Controls.Add(this.spDelayResetAutoSamples);
            this.grpDelayReset.Controls.Add(this.lblDelayResetTime);
            this.grpDelayReset.Controls.Add(this.lblDelayResetAutoSamples);
            this.grpDelayReset.Controls.Add(this.cboDelayResetMode);
            this.grpDelayReset.Controls.Add(this.lblDelayResetMode);
            this.grpDelayReset.Controls.Add(this.cboDelayResetSlope);
            this.grpDelayReset.Controls.Add(this.lblDelayResetSlope);
            this.grpDelayReset.Controls.Add(this.lblDelayResetValue);
            this.grpDelayReset.Controls.Add(this.channelInfoDelayReset);
            resources.ApplyResources(this.grpDelayReset, "grpDelayReset");
            this.grpDelayReset.Name = "grpDelayReset";
            this.grpDelayReset.TabStop = false;
            // 
            // channelInfoDelayReset
            // 
            resources.ApplyResources(this.channelInfoDelayReset, "channelInfoDelayReset");
            this.channelInfoDelayReset.Name = "channelInfoDelayReset";
            this.channelInfoDelayReset.SelectedChannel = null;
            // 
            // cboDelayBslope
            // 
            this.cboDelayBslope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayBslope, "cboDelayBslope");
            this.cboDelayBslope.Name = "cboDelayBslope";
            // 
            // spFixedAutosamples
            // 
            resources.ApplyResources(this.spFixedAutosamples, "spFixedAutosamples");
            this.spFixedAutosamples.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spFixedAutosamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spFixedAutosamples.Name = "spFixedAutosamples";
            this.spFixedAutosamples.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // spDelayEvent
            // 
            resources.ApplyResources(this.spDelayEvent, "spDelayEvent");
            this.spDelayEvent.Name = "spDelayEvent";
            this.spDelayEvent.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // spFixedValue
            // 
            resources.ApplyResources(this.spFixedValue, "spFixedValue");
            this.spFixedValue.DecimalPlaces = 2;
            this.spFixedValue.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spFixedValue.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spFixedValue.Name = "spFixedValue";
            // 
            // spDelayTime
            // 
            resources.ApplyResources(this.spDelayTime, "spDelayTime");
            this.spDelayTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spDelayTime.Name = "spDelayTime";
            this.spDelayTime.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lblFixedAutoSamples
            // 
            resources.ApplyResources(this.lblFixedAutoSamples, "lblFixedAutoSamples");
            this.lblFixedAutoSamples.Name = "lblFixedAutoSamples";
            // 
            // tabTriggerFixed
            // 
            this.tabTriggerFixed.Controls.Add(this.grpFixed);
            this.tabTriggerFixed.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabTriggerFixed.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabTriggerFixed.InactiveTextColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabTriggerFixed, "tabTriggerFixed");
            this.tabTriggerFixed.Name = "tabTriggerFixed";
            this.tabTriggerFixed.SelectBackColor = System.Drawing.Color.Empty;
            this.tabTriggerFixed.Selected = false;
            this.tabTriggerFixed.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabTriggerFixed.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // grpFixed
            // 
            this.grpFixed.Controls.Add(this.spFixedAutosamples);
            this.grpFixed.Controls.Add(this.spFixedValue);
            this.grpFixed.Controls.Add(this.lblFixedAutoSamples);
            this.grpFixed.Controls.Add(this.cboFixedMode);
            this.grpFixed.Controls.Add(this.lblFixedMode);
            this.grpFixed.Controls.Add(this.cboFixedSlope);
            this.grpFixed.Controls.Add(this.lblFixedSlope);
            this.grpFixed.Controls.Add(this.lblFixedValue);
            this.grpFixed.Controls.Add(this.channelInfoFixed);
            resources.ApplyResources(this.grpFixed, "grpFixed");
            this.grpFixed.Name = "grpFixed";
            this.grpFixed.TabStop = false;
            // 
            // cboFixedMode
            // 
            this.cboFixedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFixedMode, "cboFixedMode");
            this.cboFixedMode.Name = "cboFixedMode";
            this.cboFixedMode.SelectedIndexChanged += new System.EventHandler(this.cboFixedMode_SelectedIndexChanged);
            // 
            // lblFixedMode
            // 
            resources.ApplyResources(this.lblFixedMode, "lblFixedMode");
            this.lblFixedMode.Name = "lblFixedMode";
            // 
            // cboFixedSlope
            // 
            this.cboFixedSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFixedSlope, "cboFixedSlope");
            this.cboFixedSlope.Name = "cboFixedSlope";
            // 
            // lblFixedSlope
            // 
            resources.ApplyResources(this.lblFixedSlope, "lblFixedSlope");
            this.lblFixedSlope.Name = "lblFixedSlope";
            // 
            // lblFixedValue
            // 
            resources.ApplyResources(this.lblFixedValue, "lblFixedValue");
            this.lblFixedValue.Name = "lblFixedValue";
            // 
            // channelInfoFixed
            // 
            resources.ApplyResources(this.channelInfoFixed, "channelInfoFixed");
            this.channelInfoFixed.Name = "channelInfoFixed";
            this.channelInfoFixed.SelectedChannel = null;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.OfficeDockSides = false;
            this.tabControl.PositionTop = true;
            this.tabControl.SelectedIndex = 1;
            this.tabControl.ShowDropSelect = false;
            this.tabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.tabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabTriggerFixed,
            this.tabTriggerDelayed});
            this.tabControl.TextTips = true;
            // 
            // tabTriggerDelayed
            // 
            resources.ApplyResources(this.tabTriggerDelayed, "tabTriggerDelayed");
            this.tabTriggerDelayed.Controls.Add(this.grpDelayB);
            this.tabTriggerDelayed.Controls.Add(this.grpDelayA);
            this.tabTriggerDelayed.Controls.Add(this.grpDelayReset);
            this.tabTriggerDelayed.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabTriggerDelayed.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabTriggerDelayed.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabTriggerDelayed.Name = "tabTriggerDelayed";
            this.tabTriggerDelayed.SelectBackColor = System.Drawing.Color.Empty;
            this.tabTriggerDelayed.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabTriggerDelayed.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // grpDelayB
            // 
            this.grpDelayB.Controls.Add(this.spDelayEvent);
            this.grpDelayB.Controls.Add(this.spDelayTime);
            this.grpDelayB.Controls.Add(this.spDelayBautoSamples);
            this.grpDelayB.Controls.Add(this.spDelayValueB);
            this.grpDelayB.Controls.Add(this.lblDelayBvalue);
            this.grpDelayB.Controls.Add(this.lblDelayEvent);
            this.grpDelayB.Controls.Add(this.lblDelayTime);
            this.grpDelayB.Controls.Add(this.lblDelayBautoSamples);
            this.grpDelayB.Controls.Add(this.cboDelayBmode);
            this.grpDelayB.Controls.Add(this.lblDelayBmode);
            this.grpDelayB.Controls.Add(this.cboDelayBslope);
            this.grpDelayB.Controls.Add(this.lblDelayBslope);
            this.grpDelayB.Controls.Add(this.channelInfoDelayB);
            resources.ApplyResources(this.grpDelayB, "grpDelayB");
            this.grpDelayB.Name = "grpDelayB";
            this.grpDelayB.TabStop = false;
            // 
            // spDelayBautoSamples
            // 
            resources.ApplyResources(this.spDelayBautoSamples, "spDelayBautoSamples");
            this.spDelayBautoSamples.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spDelayBautoSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDelayBautoSamples.Name = "spDelayBautoSamples";
            this.spDelayBautoSamples.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // spDelayValueB
            // 
            resources.ApplyResources(this.spDelayValueB, "spDelayValueB");
            this.spDelayValueB.DecimalPlaces = 2;
            this.spDelayValueB.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spDelayValueB.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spDelayValueB.Name = "spDelayValueB";
            // 
            // lblDelayBvalue
            // 
            resources.ApplyResources(this.lblDelayBvalue, "lblDelayBvalue");
            this.lblDelayBvalue.Name = "lblDelayBvalue";
            // 
            // lblDelayEvent
            // 
            resources.ApplyResources(this.lblDelayEvent, "lblDelayEvent");
            this.lblDelayEvent.Name = "lblDelayEvent";
            // 
            // lblDelayTime
            // 
            resources.ApplyResources(this.lblDelayTime, "lblDelayTime");
            this.lblDelayTime.Name = "lblDelayTime";
            // 
            // lblDelayBautoSamples
            // 
            resources.ApplyResources(this.lblDelayBautoSamples, "lblDelayBautoSamples");
            this.lblDelayBautoSamples.Name = "lblDelayBautoSamples";
            // 
            // cboDelayBmode
            // 
            this.cboDelayBmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDelayBmode, "cboDelayBmode");
            this.cboDelayBmode.Name = "cboDelayBmode";
            this.cboDelayBmode.SelectedIndexChanged += new System.EventHandler(this.cboDelayBmode_SelectedIndexChanged);
            // 
            // lblDelayBmode
            // 
            resources.ApplyResources(this.lblDelayBmode, "lblDelayBmode");
            this.lblDelayBmode.Name = "lblDelayBmode";
            // 
            // channelInfoDelayB
            // 
            resources.ApplyResources(this.channelInfoDelayB, "channelInfoDelayB");
            this.channelInfoDelayB.Name = "channelInfoDelayB";
            this.channelInfoDelayB.SelectedChannel = null;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // TriggerPropertiesTab
            // 
            this.Controls.Add(this.tabControl);
            resources.ApplyResources(this, "$this");
            this.Name = "TriggerPropertiesTab";
            ((System.ComponentModel.ISupportInitialize)(this.spDelayAautoSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayValueA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetAutoSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayResetTime)).EndInit();
            this.grpDelayA.ResumeLayout(false);
            this.grpDelayA.PerformLayout();
            this.grpDelayReset.ResumeLayout(false);
            this.grpDelayReset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spFixedAutosamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFixedValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayTime)).EndInit();
            this.tabTriggerFixed.ResumeLayout(false);
            this.grpFixed.ResumeLayout(false);
            this.grpFixed.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabTriggerDelayed.ResumeLayout(false);
            this.grpDelayB.ResumeLayout(false);
            this.grpDelayB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayBautoSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelayValueB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown spDelayAautoSamples;
        private System.Windows.Forms.NumericUpDown spDelayResetValue;
        private System.Windows.Forms.NumericUpDown spDelayValueA;
        private System.Windows.Forms.NumericUpDown spDelayResetAutoSamples;
        private System.Windows.Forms.Label lblDelayAautoSamples;
        private System.Windows.Forms.NumericUpDown spDelayResetTime;
        private System.Windows.Forms.ComboBox cboDelayAmode;
        private System.Windows.Forms.GroupBox grpDelayA;
        private System.Windows.Forms.Label lblDelayAmode;
        private System.Windows.Forms.ComboBox cboDelayAslope;
        private System.Windows.Forms.Label lbDelayAslope;
        private System.Windows.Forms.Label lblDelayAvalue;
        private ChannelInformation channelInfoDelayA;
        private System.Windows.Forms.Label lblDelayBslope;
        private ChannelInformation channelInfoDelayB;

        private System.Windows.Forms.Label lblDelayResetTime;
        private System.Windows.Forms.Label lblDelayResetAutoSamples;
        private System.Windows.Forms.ComboBox cboDelayResetMode;
        private System.Windows.Forms.Label lblDelayResetMode;
        private System.Windows.Forms.ComboBox cboDelayResetSlope;
        private System.Windows.Forms.Label lblDelayResetSlope;
        private System.Windows.Forms.Label lblDelayResetValue;
        private System.Windows.Forms.GroupBox grpDelayReset;
        private ChannelInformation channelInfoDelayReset;
        private System.Windows.Forms.ComboBox cboDelayBslope;
        private System.Windows.Forms.NumericUpDown spFixedAutosamples;
        private System.Windows.Forms.NumericUpDown spDelayEvent;
        private System.Windows.Forms.NumericUpDown spFixedValue;
        private System.Windows.Forms.NumericUpDown spDelayTime;
        private System.Windows.Forms.Label lblFixedAutoSamples;
        private Crownwood.DotNetMagic.Controls.TabPage tabTriggerFixed;
        private System.Windows.Forms.GroupBox grpFixed;
        private System.Windows.Forms.ComboBox cboFixedMode;
        private System.Windows.Forms.Label lblFixedMode;
        private System.Windows.Forms.ComboBox cboFixedSlope;
        private System.Windows.Forms.Label lblFixedSlope;
        private System.Windows.Forms.Label lblFixedValue;
        private ChannelInformation channelInfoFixed;
        private Crownwood.DotNetMagic.Controls.TabControl tabControl;
        private Crownwood.DotNetMagic.Controls.TabPage tabTriggerDelayed;
        private System.Windows.Forms.GroupBox grpDelayB;
        private System.Windows.Forms.NumericUpDown spDelayBautoSamples;
        private System.Windows.Forms.NumericUpDown spDelayValueB;
        private System.Windows.Forms.Label lblDelayBvalue;
        private System.Windows.Forms.Label lblDelayEvent;
        private System.Windows.Forms.Label lblDelayTime;
        private System.Windows.Forms.Label lblDelayBautoSamples;
        private System.Windows.Forms.ComboBox cboDelayBmode;
        private System.Windows.Forms.Label lblDelayBmode;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
