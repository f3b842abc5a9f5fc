namespace qualelia.Client.GraphMan
{
    internal partial class YAxisPropertiesTab
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YAxisPropertiesTab));
            this.label1 = new System.Windows.Forms.Label();
            this.cbDisplayMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbAutoscale = new System.Windows.Forms.RadioButton();
            this.rbManualscale = new System.Windows.Forms.RadioButton();
            this.lbMin = new System.Windows.Forms.Label();
            this.lbMax = new System.Windows.Forms.Label();
            this.tbMin = new System.Windows.Forms.TextBox();
            this.tbMax = new System.Windows.Forms.TextBox();
            this.rbDynAutoscale = new System.Windows.Forms.RadioButton();
			this.rbDynAutoIncrOnly = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDisplayMode
            // 
            this.cbDisplayMode.AccessibleDescription = null;
            this.cbDisplayMode.AccessibleName = null;
            this.cbDisplayMode.ItemHeight = 13;
            this.cbDisplayMode.Items.AddRange(new object[] {
            "strAuto",
            "strAlways",
            "strNever"});
            resources.ApplyResources(this.cbDisplayMode, "cbDisplayMode");
            this.cbDisplayMode.Name = "cbDisplayMode";
            this.cbDisplayMode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbAutoscale
            // 
            this.rbAutoscale.AccessibleDescription = null;
            this.rbAutoscale.AccessibleName = null;
            this.rbAutoscale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbAutoscale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rbAutoscale, "rbAutoscale");
            this.rbAutoscale.Name = "rbAutoscale";
            this.rbAutoscale.TabIndex = 3;
            // 
            // rbManualscale
            // 
            this.rbManualscale.AccessibleDescription = null;
            this.rbManualscale.AccessibleName = null;
            this.rbManualscale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbManualscale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rbManualscale, "rbManualscale");
            this.rbManualscale.Name = "rbManualscale";
            this.rbManualscale.TabIndex = 4;
            // 
            // lbMin
            // 
            this.lbMin.AccessibleDescription = null;
            this.lbMin.AccessibleName = null;
            this.lbMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.lbMin, "lbMin");
            this.lbMin.Name = "lbMin";
            this.lbMin.TabIndex = 5;
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMax
            // 
            this.lbMax.AccessibleDescription = null;
            this.lbMax.AccessibleName = null;
            this.lbMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.lbMax, "lbMax");
            this.lbMax.Name = "lbMax";
            this.lbMax.TabIndex = 6;
            this.lbMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMin
            // 
            this.tbMin.AccessibleDescription = null;
            this.tbMin.AccessibleName = null;
            resources.ApplyResources(this.tbMin, "tbMin");
            this.tbMin.Name = "tbMin";
            this.tbMin.TabIndex = 7;
            // 
            // tbMax
            // 
            this.tbMax.AccessibleDescription = null;
            this.tbMax.AccessibleName = null;
            resources.ApplyResources(this.tbMax, "tbMax");
            this.tbMax.Name = "tbMax";
            this.tbMax.TabIndex = 8;
            // 
            // rbDynAutoscale
            // 
            this.rbDynAutoscale.AccessibleDescription = null;
            this.rbDynAutoscale.AccessibleName = null;
            this.rbDynAutoscale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbDynAutoscale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rbDynAutoscale, "rbDynAutoscale");
            this.rbDynAutoscale.Name = "rbDynAutoscale";
            this.rbDynAutoscale.TabIndex = 9;
            // 
            // rbDynAutoIncrOnly
            // 
            this.rbDynAutoIncrOnly.AccessibleDescription = null;
            this.rbDynAutoIncrOnly.AccessibleName = null;
            this.rbDynAutoIncrOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbDynAutoIncrOnly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rbDynAutoIncrOnly, "rbDynAutoIncrOnly");
            this.rbDynAutoIncrOnly.Name = "rbDynAutoIncrOnly";
            this.rbDynAutoIncrOnly.TabIndex = 11;
			// 
			// YAxisPropertiesTab
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.Controls.Add(this.tbMin);
			this.Controls.Add(this.rbDynAutoIncrOnly);
			this.Controls.Add(this.rbDynAutoscale);
			this.Controls.Add(this.tbMax);
			this.Controls.Add(this.lbMax);
			this.Controls.Add(this.lbMin);
			this.Controls.Add(this.rbManualscale);
			this.Controls.Add(this.rbAutoscale);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbDisplayMode);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Name = "YAxisPropertiesTab";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDisplayMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbAutoscale;
        private System.Windows.Forms.RadioButton rbManualscale;
        private System.Windows.Forms.TextBox tbMin;
        private System.Windows.Forms.TextBox tbMax;
        private System.Windows.Forms.RadioButton rbDynAutoscale;
        private System.Windows.Forms.RadioButton rbDynAutoIncrOnly;
        private System.Windows.Forms.Label lbMin;
        private System.Windows.Forms.Label lbMax;
    }
}
