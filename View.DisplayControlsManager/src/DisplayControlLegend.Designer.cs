namespace qualelia.Client.DisplayControls
{
    public partial class DisplayControlLegend
    {
        /// <summary>
        /// This method releases resources used by the control.
        /// </summary>
        /// <param name="disposing">If true, also dispose all subcontrols.</param>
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
        /// This method initializes all sub controls
        /// inside this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayControlLegend));
            this.pnlValueSignal = new System.Windows.Forms.Panel();
            this.lblValueSignalText = new System.Windows.Forms.Label();
            this.lblValueSignalIcon = new System.Windows.Forms.Label();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMinimumSignal = new System.Windows.Forms.Panel();
            this.lblMinimumSignalText = new System.Windows.Forms.Label();
            this.lblMinimumSignalIcon = new System.Windows.Forms.Label();
            this.pnlMaximumSignal = new System.Windows.Forms.Panel();
            this.lblMaximumSignalText = new System.Windows.Forms.Label();
            this.lblMaximumSignalIcon = new System.Windows.Forms.Label();
            this.pnlValueSignal.SuspendLayout();
            this.pnlMinimumSignal.SuspendLayout();
            this.pnlMaximumSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlValueSignal
            // 
            this.pnlValueSignal.Controls.Add(this.lblValueSignalText);
            this.pnlValueSignal.Controls.Add(this.lblValueSignalIcon);
            this.pnlValueSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlValueSignal.Location = new System.Drawing.Point(0, 0);
            this.pnlValueSignal.MinimumSize = new System.Drawing.Size(0, 20);
            this.pnlValueSignal.Name = "pnlValueSignal";
            this.pnlValueSignal.Size = new System.Drawing.Size(213, 20);
            this.pnlValueSignal.TabIndex = 0;
            // 
            // lblValueSignalText
            // 
            this.lblValueSignalText.AutoEllipsis = true;
            this.lblValueSignalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueSignalText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValueSignalText.Location = new System.Drawing.Point(17, 0);
            this.lblValueSignalText.Name = "lblValueSignalText";
            this.lblValueSignalText.Size = new System.Drawing.Size(196, 20);
            this.lblValueSignalText.TabIndex = 1;
            this.lblValueSignalText.Text = global::qualelia.Client.DisplayControls.Properties.Resources.UnknownText;
            this.lblValueSignalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValueSignalText.UseCompatibleTextRendering = true;
            this.lblValueSignalText.Paint += new System.Windows.Forms.PaintEventHandler(this.channelLabel_Paint);
            this.lblValueSignalText.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // lblValueSignalIcon
            // 
            this.lblValueSignalIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValueSignalIcon.ImageIndex = 0;
            this.lblValueSignalIcon.ImageList = this.imgList;
            this.lblValueSignalIcon.Location = new System.Drawing.Point(0, 0);
            this.lblValueSignalIcon.Name = "lblValueSignalIcon";
            this.lblValueSignalIcon.Size = new System.Drawing.Size(17, 20);
            this.lblValueSignalIcon.TabIndex = 0;
            this.lblValueSignalIcon.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.White;
            this.imgList.Images.SetKeyName(0, "Signal.bmp");
            this.imgList.Images.SetKeyName(1, "Minimum.bmp");
            this.imgList.Images.SetKeyName(2, "Maximum.bmp");
            this.imgList.Images.SetKeyName(3, "Remove.bmp");
            // 
            // pnlMinimumSignal
            // 
            this.pnlMinimumSignal.Controls.Add(this.lblMinimumSignalText);
            this.pnlMinimumSignal.Controls.Add(this.lblMinimumSignalIcon);
            this.pnlMinimumSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMinimumSignal.Location = new System.Drawing.Point(0, 20);
            this.pnlMinimumSignal.MinimumSize = new System.Drawing.Size(0, 20);
            this.pnlMinimumSignal.Name = "pnlMinimumSignal";
            this.pnlMinimumSignal.Size = new System.Drawing.Size(213, 20);
            this.pnlMinimumSignal.TabIndex = 1;
            // 
            // lblMinimumSignalText
            // 
            this.lblMinimumSignalText.AutoEllipsis = true;
            this.lblMinimumSignalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinimumSignalText.Location = new System.Drawing.Point(17, 0);
            this.lblMinimumSignalText.Name = "lblMinimumSignalText";
            this.lblMinimumSignalText.Size = new System.Drawing.Size(196, 20);
            this.lblMinimumSignalText.TabIndex = 3;
            this.lblMinimumSignalText.Text = global::qualelia.Client.DisplayControls.Properties.Resources.UnknownText;
            this.lblMinimumSignalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMinimumSignalText.Paint += new System.Windows.Forms.PaintEventHandler(this.channelLabel_Paint);
            this.lblMinimumSignalText.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // lblMinimumSignalIcon
            // 
            this.lblMinimumSignalIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMinimumSignalIcon.ImageIndex = 1;
            this.lblMinimumSignalIcon.ImageList = this.imgList;
            this.lblMinimumSignalIcon.Location = new System.Drawing.Point(0, 0);
            this.lblMinimumSignalIcon.Name = "lblMinimumSignalIcon";
            this.lblMinimumSignalIcon.Size = new System.Drawing.Size(17, 20);
            this.lblMinimumSignalIcon.TabIndex = 2;
            this.lblMinimumSignalIcon.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // pnlMaximumSignal
            // 
            this.pnlMaximumSignal.Controls.Add(this.lblMaximumSignalText);
            this.pnlMaximumSignal.Controls.Add(this.lblMaximumSignalIcon);
            this.pnlMaximumSignal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMaximumSignal.Location = new System.Drawing.Point(0, 38);
            this.pnlMaximumSignal.MinimumSize = new System.Drawing.Size(0, 20);
            this.pnlMaximumSignal.Name = "pnlMaximumSignal";
            this.pnlMaximumSignal.Size = new System.Drawing.Size(213, 20);
            this.pnlMaximumSignal.TabIndex = 2;
            // 
            // lblMaximumSignalText
            // 
            this.lblMaximumSignalText.AutoEllipsis = true;
            this.lblMaximumSignalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaximumSignalText.Location = new System.Drawing.Point(17, 0);
            this.lblMaximumSignalText.Name = "lblMaximumSignalText";
            this.lblMaximumSignalText.Size = new System.Drawing.Size(196, 20);
            this.lblMaximumSignalText.TabIndex = 3;
            this.lblMaximumSignalText.Text = global::qualelia.Client.DisplayControls.Properties.Resources.UnknownText;
            this.lblMaximumSignalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMaximumSignalText.Paint += new System.Windows.Forms.PaintEventHandler(this.channelLabel_Paint);
            this.lblMaximumSignalText.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // lblMaximumSignalIcon
            // 
            this.lblMaximumSignalIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMaximumSignalIcon.ImageIndex = 2;
            this.lblMaximumSignalIcon.ImageList = this.imgList;
            this.lblMaximumSignalIcon.Location = new System.Drawing.Point(0, 0);
            this.lblMaximumSignalIcon.Name = "lblMaximumSignalIcon";
            this.lblMaximumSignalIcon.Size = new System.Drawing.Size(17, 20);
            this.lblMaximumSignalIcon.TabIndex = 2;
            this.lblMaximumSignalIcon.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            // 
            // DisplayControlLegend
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.pnlMinimumSignal);
            this.Controls.Add(this.pnlMaximumSignal);
            this.Controls.Add(this.pnlValueSignal);
            this.Name = "DisplayControlLegend";
            this.Size = new System.Drawing.Size(213, 58);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.DisplayControlLegend_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DisplayControlLegend_DragDrop);
            this.FontChanged += new System.EventHandler(this.DisplayControlLegendSimple_FontChanged);
            this.MouseHover += new System.EventHandler(this.legendText_MouseHover);
            this.pnlValueSignal.ResumeLayout(false);
            this.pnlMinimumSignal.ResumeLayout(false);
            this.pnlMaximumSignal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlValueSignal;
        private System.Windows.Forms.Panel pnlMinimumSignal;
        private System.Windows.Forms.Panel pnlMaximumSignal;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label lblValueSignalIcon;
        private System.Windows.Forms.Label lblValueSignalText;
        private System.Windows.Forms.Label lblMinimumSignalText;
        private System.Windows.Forms.Label lblMinimumSignalIcon;
        private System.Windows.Forms.Label lblMaximumSignalText;
        private System.Windows.Forms.Label lblMaximumSignalIcon;
    }
}
