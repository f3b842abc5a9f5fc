namespace qualelia.Client.GraphMan
{
    partial class GraphManPropertiesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphManPropertiesTab));
            this.label3 = new System.Windows.Forms.Label();
            this.lblGradEdit = new System.Windows.Forms.Label();
            this.rbGraphGrad = new System.Windows.Forms.RadioButton();
            this.rbGraphSingle = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckDigitalOnTop = new System.Windows.Forms.CheckBox();
            this.ckTransparentLegends = new System.Windows.Forms.CheckBox();
            this.spHoldoffInterval = new System.Windows.Forms.NumericUpDown();
            this.spTimerInterval = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.spMaxIdleTime = new System.Windows.Forms.NumericUpDown();
            this.ckShowSignalBars = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ckShowValuesInLegend = new System.Windows.Forms.CheckBox();
            this.ckShowToolbar = new System.Windows.Forms.CheckBox();
            this.cbOrientation = new qualelia.Utility.Controls.ImageCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.ckSmooth = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clGraphSingle = new qualelia.Utility.Controls.ButtonColorEdit();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.clBack = new qualelia.Utility.Controls.ButtonColorEdit();
            this.clAxis = new qualelia.Utility.Controls.ButtonColorEdit();
            this.clGrid = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal15 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal14 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal13 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal12 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal7 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal6 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal5 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal4 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal11 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal10 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal9 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal8 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal3 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal2 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.btSignal1 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.btSignal0 = new qualelia.Utility.Controls.ButtonColorEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblFontLegend = new System.Windows.Forms.Label();
            this.lblFontAxis = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spHoldoffInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTimerInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxIdleTime)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // lblGradEdit
            // 
            resources.ApplyResources(this.lblGradEdit, "lblGradEdit");
            this.lblGradEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGradEdit.Font = null;
            this.lblGradEdit.Name = "lblGradEdit";
            // 
            // rbGraphGrad
            // 
            resources.ApplyResources(this.rbGraphGrad, "rbGraphGrad");
            this.rbGraphGrad.BackgroundImage = null;
            this.rbGraphGrad.Font = null;
            this.rbGraphGrad.Name = "rbGraphGrad";
            // 
            // rbGraphSingle
            // 
            resources.ApplyResources(this.rbGraphSingle, "rbGraphSingle");
            this.rbGraphSingle.BackgroundImage = null;
            this.rbGraphSingle.Font = null;
            this.rbGraphSingle.Name = "rbGraphSingle";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.ckDigitalOnTop);
            this.groupBox1.Controls.Add(this.ckTransparentLegends);
            this.groupBox1.Controls.Add(this.spHoldoffInterval);
            this.groupBox1.Controls.Add(this.spTimerInterval);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.spMaxIdleTime);
            this.groupBox1.Controls.Add(this.ckShowSignalBars);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ckShowValuesInLegend);
            this.groupBox1.Controls.Add(this.ckShowToolbar);
            this.groupBox1.Controls.Add(this.cbOrientation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ckSmooth);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ckDigitalOnTop
            // 
            this.ckDigitalOnTop.AccessibleDescription = null;
            this.ckDigitalOnTop.AccessibleName = null;
            resources.ApplyResources(this.ckDigitalOnTop, "ckDigitalOnTop");
            this.ckDigitalOnTop.BackgroundImage = null;
            this.ckDigitalOnTop.Font = null;
            this.ckDigitalOnTop.Name = "ckDigitalOnTop";
            // 
            // ckTransparentLegends
            // 
            this.ckTransparentLegends.AccessibleDescription = null;
            this.ckTransparentLegends.AccessibleName = null;
            resources.ApplyResources(this.ckTransparentLegends, "ckTransparentLegends");
            this.ckTransparentLegends.BackgroundImage = null;
            this.ckTransparentLegends.Font = null;
            this.ckTransparentLegends.Name = "ckTransparentLegends";
            // 
            // spHoldoffInterval
            // 
            this.spHoldoffInterval.AccessibleDescription = null;
            this.spHoldoffInterval.AccessibleName = null;
            resources.ApplyResources(this.spHoldoffInterval, "spHoldoffInterval");
            this.spHoldoffInterval.Font = null;
            this.spHoldoffInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spHoldoffInterval.Name = "spHoldoffInterval";
            // 
            // spTimerInterval
            // 
            this.spTimerInterval.AccessibleDescription = null;
            this.spTimerInterval.AccessibleName = null;
            resources.ApplyResources(this.spTimerInterval, "spTimerInterval");
            this.spTimerInterval.Font = null;
            this.spTimerInterval.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spTimerInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spTimerInterval.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spTimerInterval.Name = "spTimerInterval";
            this.spTimerInterval.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // spMaxIdleTime
            // 
            this.spMaxIdleTime.AccessibleDescription = null;
            this.spMaxIdleTime.AccessibleName = null;
            resources.ApplyResources(this.spMaxIdleTime, "spMaxIdleTime");
            this.spMaxIdleTime.Font = null;
            this.spMaxIdleTime.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.spMaxIdleTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spMaxIdleTime.Name = "spMaxIdleTime";
            this.spMaxIdleTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // ckShowSignalBars
            // 
            this.ckShowSignalBars.AccessibleDescription = null;
            this.ckShowSignalBars.AccessibleName = null;
            resources.ApplyResources(this.ckShowSignalBars, "ckShowSignalBars");
            this.ckShowSignalBars.BackgroundImage = null;
            this.ckShowSignalBars.Font = null;
            this.ckShowSignalBars.Name = "ckShowSignalBars";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // ckShowValuesInLegend
            // 
            this.ckShowValuesInLegend.AccessibleDescription = null;
            this.ckShowValuesInLegend.AccessibleName = null;
            resources.ApplyResources(this.ckShowValuesInLegend, "ckShowValuesInLegend");
            this.ckShowValuesInLegend.BackgroundImage = null;
            this.ckShowValuesInLegend.Font = null;
            this.ckShowValuesInLegend.Name = "ckShowValuesInLegend";
            // 
            // ckShowToolbar
            // 
            this.ckShowToolbar.AccessibleDescription = null;
            this.ckShowToolbar.AccessibleName = null;
            resources.ApplyResources(this.ckShowToolbar, "ckShowToolbar");
            this.ckShowToolbar.BackgroundImage = null;
            this.ckShowToolbar.Font = null;
            this.ckShowToolbar.Name = "ckShowToolbar";
            // 
            // cbOrientation
            // 
            this.cbOrientation.AccessibleDescription = null;
            this.cbOrientation.AccessibleName = null;
            resources.ApplyResources(this.cbOrientation, "cbOrientation");
            this.cbOrientation.BackgroundImage = null;
            this.cbOrientation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrientation.Font = null;
            this.cbOrientation.Name = "cbOrientation";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // ckSmooth
            // 
            this.ckSmooth.AccessibleDescription = null;
            this.ckSmooth.AccessibleName = null;
            resources.ApplyResources(this.ckSmooth, "ckSmooth");
            this.ckSmooth.BackgroundImage = null;
            this.ckSmooth.Font = null;
            this.ckSmooth.Name = "ckSmooth";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.clGraphSingle);
            this.groupBox2.Controls.Add(this.clBack);
            this.groupBox2.Controls.Add(this.clAxis);
            this.groupBox2.Controls.Add(this.clGrid);
            this.groupBox2.Controls.Add(this.lblGradEdit);
            this.groupBox2.Controls.Add(this.btSignal15);
            this.groupBox2.Controls.Add(this.btSignal14);
            this.groupBox2.Controls.Add(this.btSignal13);
            this.groupBox2.Controls.Add(this.btSignal12);
            this.groupBox2.Controls.Add(this.btSignal7);
            this.groupBox2.Controls.Add(this.btSignal6);
            this.groupBox2.Controls.Add(this.btSignal5);
            this.groupBox2.Controls.Add(this.btSignal4);
            this.groupBox2.Controls.Add(this.btSignal11);
            this.groupBox2.Controls.Add(this.btSignal10);
            this.groupBox2.Controls.Add(this.btSignal9);
            this.groupBox2.Controls.Add(this.btSignal8);
            this.groupBox2.Controls.Add(this.btSignal3);
            this.groupBox2.Controls.Add(this.btSignal2);
            this.groupBox2.Controls.Add(this.btSignal1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btSignal0);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.rbGraphSingle);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rbGraphGrad);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // clGraphSingle
            // 
            this.clGraphSingle.AccessibleDescription = null;
            this.clGraphSingle.AccessibleName = null;
            resources.ApplyResources(this.clGraphSingle, "clGraphSingle");
            this.clGraphSingle.BackgroundImage = null;
            this.clGraphSingle.ColorDialog = this.colorDialog1;
            this.clGraphSingle.Font = null;
            this.clGraphSingle.Name = "clGraphSingle";
            this.clGraphSingle.SelectedColor = System.Drawing.Color.White;
            this.clGraphSingle.Click += new System.EventHandler(this.clGraphSingle_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // clBack
            // 
            this.clBack.AccessibleDescription = null;
            this.clBack.AccessibleName = null;
            resources.ApplyResources(this.clBack, "clBack");
            this.clBack.BackgroundImage = null;
            this.clBack.ColorDialog = this.colorDialog1;
            this.clBack.Font = null;
            this.clBack.Name = "clBack";
            this.clBack.SelectedColor = System.Drawing.Color.White;
            // 
            // clAxis
            // 
            this.clAxis.AccessibleDescription = null;
            this.clAxis.AccessibleName = null;
            resources.ApplyResources(this.clAxis, "clAxis");
            this.clAxis.BackgroundImage = null;
            this.clAxis.ColorDialog = this.colorDialog1;
            this.clAxis.Font = null;
            this.clAxis.Name = "clAxis";
            this.clAxis.SelectedColor = System.Drawing.Color.White;
            // 
            // clGrid
            // 
            this.clGrid.AccessibleDescription = null;
            this.clGrid.AccessibleName = null;
            resources.ApplyResources(this.clGrid, "clGrid");
            this.clGrid.BackgroundImage = null;
            this.clGrid.ColorDialog = this.colorDialog1;
            this.clGrid.Font = null;
            this.clGrid.Name = "clGrid";
            this.clGrid.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal15
            // 
            this.btSignal15.AccessibleDescription = null;
            this.btSignal15.AccessibleName = null;
            resources.ApplyResources(this.btSignal15, "btSignal15");
            this.btSignal15.BackgroundImage = null;
            this.btSignal15.ColorDialog = this.colorDialog1;
            this.btSignal15.Font = null;
            this.btSignal15.Name = "btSignal15";
            this.btSignal15.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal14
            // 
            this.btSignal14.AccessibleDescription = null;
            this.btSignal14.AccessibleName = null;
            resources.ApplyResources(this.btSignal14, "btSignal14");
            this.btSignal14.BackgroundImage = null;
            this.btSignal14.ColorDialog = this.colorDialog1;
            this.btSignal14.Font = null;
            this.btSignal14.Name = "btSignal14";
            this.btSignal14.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal13
            // 
            this.btSignal13.AccessibleDescription = null;
            this.btSignal13.AccessibleName = null;
            resources.ApplyResources(this.btSignal13, "btSignal13");
            this.btSignal13.BackgroundImage = null;
            this.btSignal13.ColorDialog = this.colorDialog1;
            this.btSignal13.Font = null;
            this.btSignal13.Name = "btSignal13";
            this.btSignal13.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal12
            // 
            this.btSignal12.AccessibleDescription = null;
            this.btSignal12.AccessibleName = null;
            resources.ApplyResources(this.btSignal12, "btSignal12");
            this.btSignal12.BackgroundImage = null;
            this.btSignal12.ColorDialog = this.colorDialog1;
            this.btSignal12.Font = null;
            this.btSignal12.Name = "btSignal12";
            this.btSignal12.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal7
            // 
            this.btSignal7.AccessibleDescription = null;
            this.btSignal7.AccessibleName = null;
            resources.ApplyResources(this.btSignal7, "btSignal7");
            this.btSignal7.BackgroundImage = null;
            this.btSignal7.ColorDialog = this.colorDialog1;
            this.btSignal7.Font = null;
            this.btSignal7.Name = "btSignal7";
            this.btSignal7.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal6
            // 
            this.btSignal6.AccessibleDescription = null;
            this.btSignal6.AccessibleName = null;
            resources.ApplyResources(this.btSignal6, "btSignal6");
            this.btSignal6.BackgroundImage = null;
            this.btSignal6.ColorDialog = this.colorDialog1;
            this.btSignal6.Font = null;
            this.btSignal6.Name = "btSignal6";
            this.btSignal6.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal5
            // 
            this.btSignal5.AccessibleDescription = null;
            this.btSignal5.AccessibleName = null;
            resources.ApplyResources(this.btSignal5, "btSignal5");
            this.btSignal5.BackgroundImage = null;
            this.btSignal5.ColorDialog = this.colorDialog1;
            this.btSignal5.Font = null;
            this.btSignal5.Name = "btSignal5";
            this.btSignal5.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal4
            // 
            this.btSignal4.AccessibleDescription = null;
            this.btSignal4.AccessibleName = null;
            resources.ApplyResources(this.btSignal4, "btSignal4");
            this.btSignal4.BackgroundImage = null;
            this.btSignal4.ColorDialog = this.colorDialog1;
            this.btSignal4.Font = null;
            this.btSignal4.Name = "btSignal4";
            this.btSignal4.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal11
            // 
            this.btSignal11.AccessibleDescription = null;
            this.btSignal11.AccessibleName = null;
            resources.ApplyResources(this.btSignal11, "btSignal11");
            this.btSignal11.BackgroundImage = null;
            this.btSignal11.ColorDialog = this.colorDialog1;
            this.btSignal11.Font = null;
            this.btSignal11.Name = "btSignal11";
            this.btSignal11.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal10
            // 
            this.btSignal10.AccessibleDescription = null;
            this.btSignal10.AccessibleName = null;
            resources.ApplyResources(this.btSignal10, "btSignal10");
            this.btSignal10.BackgroundImage = null;
            this.btSignal10.ColorDialog = this.colorDialog1;
            this.btSignal10.Font = null;
            this.btSignal10.Name = "btSignal10";
            this.btSignal10.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal9
            // 
            this.btSignal9.AccessibleDescription = null;
            this.btSignal9.AccessibleName = null;
            resources.ApplyResources(this.btSignal9, "btSignal9");
            this.btSignal9.BackgroundImage = null;
            this.btSignal9.ColorDialog = this.colorDialog1;
            this.btSignal9.Font = null;
            this.btSignal9.Name = "btSignal9";
            this.btSignal9.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal8
            // 
            this.btSignal8.AccessibleDescription = null;
            this.btSignal8.AccessibleName = null;
            resources.ApplyResources(this.btSignal8, "btSignal8");
            this.btSignal8.BackgroundImage = null;
            this.btSignal8.ColorDialog = this.colorDialog1;
            this.btSignal8.Font = null;
            this.btSignal8.Name = "btSignal8";
            this.btSignal8.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal3
            // 
            this.btSignal3.AccessibleDescription = null;
            this.btSignal3.AccessibleName = null;
            resources.ApplyResources(this.btSignal3, "btSignal3");
            this.btSignal3.BackgroundImage = null;
            this.btSignal3.ColorDialog = this.colorDialog1;
            this.btSignal3.Font = null;
            this.btSignal3.Name = "btSignal3";
            this.btSignal3.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal2
            // 
            this.btSignal2.AccessibleDescription = null;
            this.btSignal2.AccessibleName = null;
            resources.ApplyResources(this.btSignal2, "btSignal2");
            this.btSignal2.BackgroundImage = null;
            this.btSignal2.ColorDialog = this.colorDialog1;
            this.btSignal2.Font = null;
            this.btSignal2.Name = "btSignal2";
            this.btSignal2.SelectedColor = System.Drawing.Color.White;
            // 
            // btSignal1
            // 
            this.btSignal1.AccessibleDescription = null;
            this.btSignal1.AccessibleName = null;
            resources.ApplyResources(this.btSignal1, "btSignal1");
            this.btSignal1.BackgroundImage = null;
            this.btSignal1.ColorDialog = this.colorDialog1;
            this.btSignal1.Font = null;
            this.btSignal1.Name = "btSignal1";
            this.btSignal1.SelectedColor = System.Drawing.Color.White;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // btSignal0
            // 
            this.btSignal0.AccessibleDescription = null;
            this.btSignal0.AccessibleName = null;
            resources.ApplyResources(this.btSignal0, "btSignal0");
            this.btSignal0.BackgroundImage = null;
            this.btSignal0.ColorDialog = this.colorDialog1;
            this.btSignal0.Font = null;
            this.btSignal0.Name = "btSignal0";
            this.btSignal0.SelectedColor = System.Drawing.Color.White;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.lblFontLegend);
            this.groupBox3.Controls.Add(this.lblFontAxis);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblFontLegend
            // 
            this.lblFontLegend.AccessibleDescription = null;
            this.lblFontLegend.AccessibleName = null;
            resources.ApplyResources(this.lblFontLegend, "lblFontLegend");
            this.lblFontLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontLegend.Font = null;
            this.lblFontLegend.Name = "lblFontLegend";
            // 
            // lblFontAxis
            // 
            this.lblFontAxis.AccessibleDescription = null;
            this.lblFontAxis.AccessibleName = null;
            resources.ApplyResources(this.lblFontAxis, "lblFontAxis");
            this.lblFontAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontAxis.Font = null;
            this.lblFontAxis.Name = "lblFontAxis";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // GraphManPropertiesTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "GraphManPropertiesTab";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spHoldoffInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spTimerInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxIdleTime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblGradEdit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbGraphGrad;
        private System.Windows.Forms.RadioButton rbGraphSingle;
        private System.Windows.Forms.CheckBox ckSmooth;
        private qualelia.Utility.Controls.ImageCombo cbOrientation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label6;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal0;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal1;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal2;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal3;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal4;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal5;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal6;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal7;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal8;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal9;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal10;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal11;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal12;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal13;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal14;
        private qualelia.Utility.Controls.ButtonColorEdit btSignal15;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblFontAxis;
        private System.Windows.Forms.Label lblFontLegend;
        private qualelia.Utility.Controls.ButtonColorEdit clGrid;
        private qualelia.Utility.Controls.ButtonColorEdit clAxis;
        private qualelia.Utility.Controls.ButtonColorEdit clBack;
        private qualelia.Utility.Controls.ButtonColorEdit clGraphSingle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckShowToolbar;
        private System.Windows.Forms.CheckBox ckShowValuesInLegend;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ckShowSignalBars;
        private System.Windows.Forms.NumericUpDown spMaxIdleTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown spHoldoffInterval;
        private System.Windows.Forms.NumericUpDown spTimerInterval;
        private System.Windows.Forms.CheckBox ckTransparentLegends;
        private System.Windows.Forms.CheckBox ckDigitalOnTop;
    }
}
