/*
 * A settings page that edits the drawing options of a recorder or scope view. It works either on
 * the shared preferences object or on the config of one view. The constructor lays hand-made
 * editors over placeholder labels from the designer, fills the orientation combo, gathers the
 * sixteen signal color buttons into an array and seeds the color dialog. LoadDatasource picks the
 * config object, copies its values into the controls and shows or hides controls by mode.
 * SaveDatasource writes the controls back into that same object and can copy it into Preferences,
 * so LoadDatasource must run before SaveDatasource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using qualelia.Client.View;
using qualelia.Utility;
using qualelia.Utility.Controls;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    internal partial class GraphManPropertiesTab : UserControl, IViewPropertiesNode, IViewPreferencesNode
    {
        /// <summary>
        /// Placed over lblGradEdit in groupBox2; its ValueChanged handler selects the gradient
        /// radio button.
        /// </summary>
        private GradientEditControl gradEdit;

        private GenericValueEditor edFontAxis;

        private GenericValueEditor edFontLegend;

        /// <summary>
        /// Index i matches config.SignalColors[i]; Load and Save loop to SignalColors.Length, so
        /// that array must have at most 16 entries.
        /// </summary>
        private ButtonColorEdit[] clSignals;

        /// <summary>
        /// Assigned only in LoadDatasource; SaveDatasource writes into the object obtained there.
        /// </summary>
        private IPreferencesManager config;

        /// <summary>
        /// True when the datasource is the preferences manager itself; SaveDatasource then never
        /// copies into Preferences.
        /// </summary>
        private bool bPreferences;

        /// <summary>
        /// Created empty in the constructor and handed out by Nodes; nothing in this class adds to
        /// it.
        /// </summary>
        private List<IViewPreferencesNode> nodes;

        #region Constructor

        /// <summary>
        /// Chooses which controls are visible, the node name and image, and which Preferences slot
        /// SaveDatasource fills.
        /// </summary>
        private bool isGraphMan = true;

        /// <summary>
        /// Constructs the GraphManPropertiesTab.
        /// </summary>
        /// <param name="isGraphMan">This can be true or false: true will be set by node "Graphman" false will be set bij "Scope"</param>
        public GraphManPropertiesTab(bool isGraphMan)
        {
            // Must come first: the placeholder labels, group boxes and imageList1 used below are
            // created here.
            InitializeComponent();
            this.isGraphMan = isGraphMan;

            nodes = new List<IViewPreferencesNode>();

            //create the gradient editor by hand
            gradEdit = new GradientEditControl();
            // Copying the label's size and location makes the editor cover the label inside the
            // same group box.
            gradEdit.Size = lblGradEdit.Size;

            gradEdit.Location = lblGradEdit.Location;
            gradEdit.ValueChanged += new EventHandler(gradEdit_ValueChanged);
            groupBox2.Controls.Add(gradEdit);

            //create the font editors by hand too
            edFontAxis = new GenericValueEditor();
            // With Font as the edited type, Value holds a Font, which SaveDatasource casts back.
            edFontAxis.EditedType = typeof(Font);
            edFontAxis.Size = lblFontAxis.Size;
            edFontAxis.Location = lblFontAxis.Location;
            groupBox3.Controls.Add(edFontAxis);

            edFontLegend = new GenericValueEditor();
            edFontLegend.EditedType = typeof(Font);
            edFontLegend.Size = lblFontLegend.Size;
            edFontLegend.Location = lblFontLegend.Location;
            groupBox3.Controls.Add(edFontLegend);

            //add the images to the orientation combobox
            Bitmap bmp = Properties.Resources.SmallToolbar;
            // The strip is cut into images of imageList1's image size; the combo items then use
            // images 0 to 3. The item order must match the integer values of LayoutType, because
            // Load and Save cast between index and enum.
            imageList1.Images.AddStrip(bmp);
            cbOrientation.ImageList = imageList1;
            cbOrientation.Items.Add(new ImageComboItem(Properties.Resources.Recorder_LR, 0));
            cbOrientation.Items.Add(new ImageComboItem(Properties.Resources.Recorder_RL, 1));
            cbOrientation.Items.Add(new ImageComboItem(Properties.Resources.Recorder_TB, 2));
            cbOrientation.Items.Add(new ImageComboItem(Properties.Resources.Recorder_BT, 3));

            //set the signal colors in the new clSignals array,
            //otherwise we can't set the colors by code easily
            clSignals = new ButtonColorEdit[]
            {
                btSignal0,
                btSignal1,
                btSignal2,
                btSignal3,
                btSignal4,
                btSignal5,
                btSignal6,
                btSignal7,
                btSignal8,
                btSignal9,
                btSignal10,
                btSignal11,
                btSignal12,
                btSignal13,
                btSignal14,
                btSignal15
            };

            //setting the custom colors on the colordialog
            colorDialog1.AllowFullOpen = true;
            // CustomColors takes ints with red in the low byte, hence ToRGB.
            colorDialog1.CustomColors = new int[] 
            {
                ToRGB(SystemColors.Control),
                ToRGB(SystemColors.ControlDark),
                ToRGB(SystemColors.ControlLight),
                ToRGB(SystemColors.Window),
                ToRGB(SystemColors.ActiveCaption),
                ToRGB(SystemColors.Highlight),
                ToRGB(SystemColors.Desktop),
                ToRGB(SystemColors.WindowText), 
                ToRGB(SystemColors.Menu),
                ToRGB(SystemColors.HotTrack),
                ToRGB(SystemColors.ControlDarkDark),
                ToRGB(SystemColors.ControlLightLight),
                ToRGB(Color.Lavender),
                ToRGB(Color.Goldenrod),
                ToRGB(Color.AliceBlue),
                ToRGB(Color.PapayaWhip)
            };
        }
        #endregion

        /// <summary>
        /// Packs a color as 0x00BBGGRR and drops alpha: pure red (255,0,0) gives 0x0000FF = 255,
        /// pure blue gives 0xFF0000.
        /// </summary>
        protected int ToRGB(Color color)
        {
            return color.B << 16 | color.G << 8 | color.R;
        }


        #region editor events

        /// <summary>
        /// Editing the gradient implies gradient mode.
        /// </summary>
        private void gradEdit_ValueChanged(object sender, EventArgs e)
        {
            //get a signal that the gradient blend has changed
            rbGraphGrad.Checked = true;
        }

        /// <summary>
        /// Picking a single color implies single-color mode.
        /// </summary>
        private void clGraphSingle_Click(object sender, EventArgs e)
        {
            //get a signal that the color has changed
            rbGraphSingle.Checked = true;
        }
        #endregion

        #region ViewPropertiesNode Members

        /// <summary>
        /// A preferences datasource is cast directly and throws InvalidCastException if it is of
        /// another type; otherwise the `as` cast yields null for other types and reading Config
        /// then throws NullReferenceException.
        /// </summary>
        public void LoadDatasource(object datasource, bool bPreferences)
        {
            this.bPreferences = bPreferences;

            if (bPreferences)
            {
                config = (IPreferencesManager)datasource;
            }
            else
            {
                IBaseManager manager = datasource as IBaseManager;
                config = manager.Config;
            }

            //enter all property values into the gui
            ckSmooth.Checked = (config.DrawMode == GraphManager.HighQuality);
            ckShowToolbar.Checked = config.ShowToolbar;
            ckShowSignalBars.Checked = config.ShowSignalBars;
            ckShowValuesInLegend.Checked = config.ShowValuesInLegend;
            ckTransparentLegends.Checked = config.TransparentLegends;
            ckDigitalOnTop.Checked = config.ShowDigitalOnTop;

            // Scope layout leaves the orientation combo unselected and lowers the timer minimum to
            // 5 ms. The minimum is set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException outside its range: an UpdateTime of 20 ms passes only
            // with the minimum at 5.
            if (config.LayoutType != LayoutType.Scope)
            {
                cbOrientation.SelectedIndex = (int)config.LayoutType;
                spTimerInterval.Minimum = 50;
            }
            else
                spTimerInterval.Minimum = 5;

            // The int cast truncates, so 90.7 s shows as 90; the designer limits this spinner to
            // 10–6000, and values outside that throw.
            spMaxIdleTime.Value = (int)config.MaxIdleTime.TotalSeconds;
            spTimerInterval.Value = (int)config.UpdateTime.TotalMilliseconds;

            // controleer of alle kleuren dezelfde zijn
            Boolean bColorsEqual = true;
            // Compares each color with its predecessor; a blend with a single color counts as
            // uniform.
            for (int i = 1; i < config.BackColor.Colors.Length; i++)
            {
                if (config.BackColor.Colors[i - 1] != config.BackColor.Colors[i])
                {
                    bColorsEqual = false;
                    break;
                }
            }
            // Both branches load the single color and the gradient alike, so either mode can be
            // chosen in the UI with a sensible value; only the radio selection differs.
            if (bColorsEqual)
            { // gebruik enkelvoudige kleur
                clGraphSingle.SelectedColor = config.BackColor.Colors[0];
                gradEdit.Blend = config.BackColor;
                rbGraphSingle.Checked = true;
                rbGraphGrad.Checked = false;
            }
            else
            { // gebruik verloop
                clGraphSingle.SelectedColor = config.BackColor.Colors[0];
                gradEdit.Blend = config.BackColor;
                rbGraphSingle.Checked = false;
                rbGraphGrad.Checked = true;
            }

            clBack.SelectedColor    = config.BackgroundColor;
            clGrid.SelectedColor    = config.GridColor;
            clAxis.SelectedColor    = config.AxisColor;

            // Loops over the config's colors, so buttons beyond SignalColors.Length keep their
            // designer white.
            for (int i = 0; i < config.SignalColors.Length; i++)
                clSignals[i].SelectedColor = config.SignalColors[i];

            edFontAxis.Value = config.AxisFont;
            edFontLegend.Value = config.LegendFont;

            //these are the general port settings
            spHoldoffInterval.Value = (int)config.HoldOffInterval.TotalMilliseconds;

            //here we change properties that are specific for Graphman or Scope
            if (isGraphMan)//this is true if called by a graphman node, false if called by a scope node
            {
                // Recorder mode shows orientation and legend values and hides the holdoff spinner
                // with its labels.
                label2.Visible = true;
                cbOrientation.Visible = true;
                ckShowValuesInLegend.Visible = true;

                //graphman has no holdoff on ports
                label14.Visible = false;
                spHoldoffInterval.Visible = false;
                label13.Visible = false;
            }
            else
            {
                // Scope mode does the reverse and also hides three check boxes.
                label2.Visible = false;
                cbOrientation.Visible = false;
                ckShowValuesInLegend.Visible = false;

                //only scope has holdoff on ports
                label14.Visible = true;
                spHoldoffInterval.Visible = true;
                label13.Visible = true;

                //scope hides transparent legends, signal bars and digital on top
                ckTransparentLegends.Visible = false;
                ckShowSignalBars.Visible = false;
                ckDigitalOnTop.Visible = false;
            }
        }

        /// <summary>
        /// Writes every control back, including hidden ones, so hidden settings keep the values
        /// LoadDatasource put into them.
        /// </summary>
        public void SaveDatasource(bool bApplyToPreferences)
        {
            config.DrawMode = (ckSmooth.Checked) ? GraphManager.HighQuality : GraphManager.HighSpeed;
            config.ShowToolbar = ckShowToolbar.Checked;
            config.ShowValuesInLegend = ckShowValuesInLegend.Checked;
            config.TransparentLegends = ckTransparentLegends.Checked;
            config.ShowDigitalOnTop = ckDigitalOnTop.Checked;
            config.LayoutType = (LayoutType)cbOrientation.SelectedIndex;
            config.MaxIdleTime  = TimeSpan.FromSeconds(Convert.ToInt32(spMaxIdleTime.Value));
            config.ShowSignalBars = ckShowSignalBars.Checked;
            // Convert.ToInt32 turns the decimal spinner value into whole milliseconds;
            // spTimerInterval is limited to at most 10000 ms by the designer.
            config.UpdateTime   = TimeSpan.FromMilliseconds(Convert.ToInt32(spTimerInterval.Value));
            config.HoldOffInterval = TimeSpan.FromMilliseconds(Convert.ToInt32(spHoldoffInterval.Value));

            // bouw de gradient ...
            if (rbGraphSingle.Checked)
            { // .. vul beide kleuren met de enkele kleur
                // A two-stop blend at 0 and 1 with equal colors; LoadDatasource will find the
                // colors equal and select single-color mode again.
                ColorBlend cb = new ColorBlend(2);
                cb.Positions[0] = 0.0f;
                cb.Positions[1] = 1.0f;
                cb.Colors[0] = cb.Colors[1] = clGraphSingle.SelectedColor;
                config.BackColor = cb;
            }
            else
            { // .. of maak het verloop
                config.BackColor = gradEdit.Blend;
            }

            config.BackgroundColor  = clBack.SelectedColor;
            config.GridColor        = clGrid.SelectedColor;
            config.AxisColor        = clAxis.SelectedColor;

            for (int i = 0; i < config.SignalColors.Length; i++)
                config.SignalColors[i] = clSignals[i].SelectedColor;

            config.AxisFont = (Font)edFontAxis.Value;
            config.LegendFont = (Font)edFontLegend.Value;

            // Only a view's own config is copied, and only on request. A clone is stored, so that
            // Preferences does not hold the view's config object itself.
            if (!bPreferences && bApplyToPreferences)
            {//user wants this to become the future default settings
                if (isGraphMan)
                {//only graphman or scope can save themselves
                    Preferences.GraphMan = config.Clone();
                }
                else
                {
                    Preferences.Scope = config.Clone();
                }
            }
        }

        public string NodeName
        {
            get 
            {
                // The resource string differs by mode.
                if(!isGraphMan)
                    return Properties.Resources.RecorderScope;

                return Properties.Resources.Recorder; 
            }
        }

        public Image NodeImage
        {
            get
            {
                // Indexes into the shared Preferences image list: 5 for scope, 3 otherwise.
                if (!isGraphMan)
                    return Preferences.ImageList.Images[5];
                else
                    return Preferences.ImageList.Images[3];
            }
        }

        public Control PreferencesControl
        {
            // The page is its own preferences control.
            get { return this; }
        }

        public List<IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }
        #endregion
    }
}
