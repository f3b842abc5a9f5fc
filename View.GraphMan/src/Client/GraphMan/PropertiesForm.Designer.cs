using System;
using System.Windows.Forms;
namespace qualelia.Client.GraphMan {
    partial class PropertiesForm {
        private System.ComponentModel.IContainer components = null;
        private Crownwood.DotNetMagic.Controls.TreeControl propTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer rightPane;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.CheckBox ckPreferences;
        private System.Windows.Forms.Button btApply;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.propTree = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.rightPane = new System.Windows.Forms.SplitContainer();
            this.btApply = new System.Windows.Forms.Button();
            this.ckPreferences = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.rightPane.Panel2.SuspendLayout();
            this.rightPane.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.propTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rightPane);
            this.splitContainer1.Size = new System.Drawing.Size(780, 510);
            this.splitContainer1.SplitterDistance = 149;
            this.splitContainer1.TabIndex = 0;
            // 
            // propTree
            // 
            this.propTree.AutoEdit = false;
            this.propTree.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.None;
            this.propTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propTree.FocusNode = null;
            this.propTree.HotBackColor = System.Drawing.Color.Empty;
            this.propTree.HotForeColor = System.Drawing.Color.Empty;
            this.propTree.LabelEdit = false;
            this.propTree.Location = new System.Drawing.Point(0, 0);
            this.propTree.Name = "propTree";
            this.propTree.SelectedNode = null;
            this.propTree.SelectedNoFocusBackColor = System.Drawing.SystemColors.Highlight;
            this.propTree.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.MultiSelect;
            this.propTree.Size = new System.Drawing.Size(147, 508);
            this.propTree.TabIndex = 0;
            this.propTree.Text = "treeControl1";
            this.propTree.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.propTree_AfterSelect);
            // 
            // rightPane
            // 
            this.rightPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rightPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPane.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.rightPane.Location = new System.Drawing.Point(0, 0);
            this.rightPane.Name = "rightPane";
            this.rightPane.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rightPane.Panel2
            // 
            this.rightPane.Panel2.Controls.Add(this.btApply);
            this.rightPane.Panel2.Controls.Add(this.ckPreferences);
            this.rightPane.Panel2.Controls.Add(this.btCancel);
            this.rightPane.Panel2.Controls.Add(this.btOk);
            this.rightPane.Size = new System.Drawing.Size(627, 510);
            this.rightPane.SplitterDistance = 474;
            this.rightPane.TabIndex = 0;
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.Location = new System.Drawing.Point(385, 4);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(75, 23);
            this.btApply.TabIndex = 3;
            this.btApply.Text = "Apply";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // ckPreferences
            // 
            this.ckPreferences.AutoSize = true;
            this.ckPreferences.Location = new System.Drawing.Point(3, 8);
            this.ckPreferences.Name = "ckPreferences";
            this.ckPreferences.Size = new System.Drawing.Size(123, 17);
            this.ckPreferences.TabIndex = 2;
            this.ckPreferences.Text = "Apply to preferences";
            this.ckPreferences.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(547, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(466, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // PropertiesForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(780, 510);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PropertiesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.rightPane.Panel2.ResumeLayout(false);
            this.rightPane.Panel2.PerformLayout();
            this.rightPane.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
