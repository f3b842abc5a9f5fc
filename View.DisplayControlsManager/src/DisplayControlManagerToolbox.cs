/*
 * Shows a tool window holding a form-designer toolbox and fills it with the display controls that
 * can be placed on a designed form. The constructor takes or creates a Designer, binds the toolbox
 * control to it, gets the toolbox service from the designer's host and adds one item per built-in
 * control. It then adds one item per type in the loaded control assembly whose direct base is
 * BaseControlLoadable. Each item's caption comes from LocalizeDisplayName, which maps a type's
 * DisplayName attribute through the resource table and falls back to the type name. When the
 * window handle is destroyed, the toolbox is detached from the designer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Greatis.FormDesigner;
using System.Reflection;
using System.Resources;
using System.Drawing.Design;
using System.ComponentModel;

namespace qualelia.Client.DisplayControls
{
    public class DisplayControlManagerToolbox : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Toolbox view that fills the window; its Designer is set in the constructor after
        /// InitializeComponent.
        /// </summary>
        private ToolboxControl toolboxControl1;

        /// <summary>
        /// Designer whose host supplies the toolbox service; the constructor creates one if none is
        /// passed.
        /// </summary>
        private Designer designer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolboxControl1 = new Greatis.FormDesigner.ToolboxControl();
            this.SuspendLayout();
            this.toolboxControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.toolboxControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.toolboxControl1.Designer = null;
            this.toolboxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolboxControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.toolboxControl1.Location = new System.Drawing.Point(0, 0);
            this.toolboxControl1.Name = "toolboxControl1";
            this.toolboxControl1.SelectedCategory = null;
            this.toolboxControl1.SelectedItem = null;
            this.toolboxControl1.Size = new System.Drawing.Size(129, 167);
            this.toolboxControl1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(129, 167);
            this.ControlBox = false;
            this.Controls.Add(this.toolboxControl1);
            this.Name = "DisplayControlManagerToolbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = qualelia.Client.DisplayControls.Properties.Resources.ToolboxText;
            this.ResumeLayout(false);

        }

        public DisplayControlManagerToolbox(Designer designer)
        {
            ToolboxItem item = null;

            // A null argument gets a fresh Designer, so the toolbox always has a host to register
            // items with.
            if (designer == null)
                designer = new Designer();
            this.designer = designer;
            InitializeComponent();
            // Must follow InitializeComponent, which creates toolboxControl1 and sets its Designer
            // to null; assigning earlier would be undone.
            toolboxControl1.Designer = designer;
            // Items are registered through the host's toolbox service rather than on the control
            // directly, and every item goes into the "Controls" category.
            IToolboxService toolboxService = (IToolboxService)designer.DesignerHost.GetService(typeof(IToolboxService));
            //DisplayControls
            item = new ToolboxItem(typeof(DigitalMeter));
            // The same item variable is reused for each control, in the order: build, caption from
            // the type's DisplayName attribute, bitmap, add.
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.DigitalLEDMeter;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(Matrix));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.Matrix;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(Odometer));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.Odometer;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(AdvancedLevel));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.AdvancedLevel;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(MultiPositionSwitch));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.MultiPositionSwitch;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(ImageViewer));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.ImageControl;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(Oscilloscope));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.Oscilloscope;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(SlidingGauge));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.RotarySlider;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(PdfViewer));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.PDFViewer;
            toolboxService.AddToolboxItem(item, "Controls");
            item = new ToolboxItem(typeof(ValueLabel));
            item.DisplayName = LocalizeDisplayName(Type.GetType(item.TypeName));
            item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.ValueLabel;
            toolboxService.AddToolboxItem(item, "Controls");

            // Extra controls come from a separately loaded assembly; when none is loaded, only the
            // built-in items are listed.
            if(ControlGenerator.controlAssembly != null)
            {
                Type[] assemblyTypes = ControlGenerator.controlAssembly.GetTypes();
                // Only types whose immediate base is BaseControlLoadable qualify, so a class that
                // derives from such a type is skipped.
                foreach (Type tp in assemblyTypes)
                    if (tp.BaseType == typeof(BaseControlLoadable))
                    {
                        item = new ToolboxItem(tp);
                        item.DisplayName = LocalizeDisplayName(tp);
                        // Every loaded control shares one generic bitmap.
                        item.Bitmap = qualelia.Client.DisplayControls.Properties.Resources.LoadedControl;
                        toolboxService.AddToolboxItem(item, "Controls");
                    }
            }
        }

        /// <summary>
        /// With exactly one DisplayName attribute declared on the type itself (inherited ones are
        /// ignored), its text is used as a resource key. For example, an attribute "Foo" yields the
        /// resource string for key "Foo" if it is present and non-empty, and "Foo" itself
        /// otherwise. Zero or several attributes, or a failing lookup, give the bare type name.
        /// </summary>
        private static string LocalizeDisplayName(Type tp)
        {
            DisplayNameAttribute[] attrArray = (DisplayNameAttribute[])tp.GetCustomAttributes(typeof(DisplayNameAttribute), false);
            if (attrArray.Length == 1)
            {
                try
                {
                    // A key with no resource entry returns null and falls back to the attribute
                    // text below.
                    string result = qualelia.Client.DisplayControls.Properties.Resources.ResourceManager.GetString(attrArray[0].DisplayName);
                    if (String.IsNullOrEmpty(result))
                        return attrArray[0].DisplayName;
                    else
                        return result;
                }
                catch (ArgumentNullException)
                {
                    // GetString throws this for a null key.
                    return tp.Name;
                }
                catch (InvalidOperationException)
                {
                    return tp.Name;
                }
                catch (MissingManifestResourceException)
                {
                    return tp.Name;
                }
            }
            else
                return tp.Name;
        }
        /// <summary>
        /// Clears the toolbox control's reference to the designer when the window handle is
        /// destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            toolboxControl1.Designer = null;
        }
    }
}
