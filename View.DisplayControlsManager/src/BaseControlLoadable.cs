/*
 * Hosts a dashboard file in an embedded DashboardViewer and turns named parameters stored in that
 * file into control settings and up to 16 data channels. The constructor opens the file and
 * rejects files that have no elements or that contain a ChartArea. It then reads the control-level
 * sizing parameters and builds a ChannelData for each channel number through GetFieldObjectPath
 * and GetFieldObjectPathIndex, keeping only channels whose value resolves to an element property.
 * GetFieldObject turns a "fixed:" number or an "Element.Property" path into a reflected property
 * of the loaded chart. AdvanceTime and ApplyLimits later write colors, fills and colorizers into
 * those properties, using the Configuration applied from per-type preferences at the end of
 * construction.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using PerpetuumSoft.Charts;
using PerpetuumSoft.Charts.Windows.Forms;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Framework.Model;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Drawing;
using namesp = PerpetuumSoft.Instrumentation.Model;
using System.ComponentModel;
using System.Globalization;

    
namespace qualelia.Client.DisplayControls 
{
    [Serializable]
    public class BaseControlLoadable : BaseControl
    {
        #region Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The viewer is excluded from serialization, while sourceFile and the subscriber counter
        /// are serialized with the control.
        /// </summary>
        [NonSerialized]
        private DashboardViewer chartViewer;

        /// <summary>
        /// Set only when the constructor opened an existing file; otherwise it stays null, and
        /// SourceFile returns it unchanged.
        /// </summary>
        private string sourceFile;

        /// <summary>
        /// Counts handlers added through MouseClick, so the chart's MouseDown hook is attached on
        /// the first add and detached only when the count falls back to zero.
        /// </summary>
        private int chartMouseClickSubscribers;

        #endregion

        #region Destructor

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The viewer fills the control. The three SetChildIndex(…, 0) calls each bring a control
        /// to the front, so the viewer ends topmost, with Legend and then Statistics behind it.
        /// </summary>
        private void InitializeComponent()
        { 
            this.chartViewer = new DashboardViewer();
            this.SuspendLayout();
            // 
            // chartViewer
            // 
            this.chartViewer.ChartStream = "";
            this.chartViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartViewer.Location = new System.Drawing.Point(0, 20);
            this.chartViewer.Name = "chartViewer";
            this.chartViewer.Size = new System.Drawing.Size(359, 53);
            this.chartViewer.StringRegKey = "{CHAADEAAC3AADAAACXAACAAACZAADGAACZAADAAAC2AAAKAACBAAB4AAB3AABJAAB8AACNAAB7AABJAAB6AAB7AACOAABJAACMAACPAACGAA}";
            this.chartViewer.TabIndex = 4;
            this.chartViewer.ToolBarVisible = false;
            // 
            // BaseControlLoadable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.chartViewer);
            this.Name = "BaseControlLoadable";
            this.Controls.SetChildIndex(this.Statistics, 0);
            this.Controls.SetChildIndex(this.Legend, 0);
            this.Controls.SetChildIndex(this.chartViewer, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #region BaseControl overrides

        /// <summary>
        /// Each handler is attached both to this control and to the viewer, so a Windows Forms
        /// click on either surface reaches it; clicks inside the chart model arrive through
        /// OnChartMouseClick.
        /// </summary>
        override public event System.Windows.Forms.MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                this.chartViewer.MouseClick += value;
                // The chart's own MouseDown is forwarded as a MouseClick on this control.
                // OnChartMouseClick is subscribed once, when the first handler is added.
                if (chartMouseClickSubscribers++ == 0)
                    this.chartViewer.Chart.MouseDown += new PerpetuumSoft.Framework.Model.MouseEventHandler(OnChartMouseClick);
            }
            remove
            {
                base.MouseClick -= value;
                this.chartViewer.MouseClick -= value;
                // The guard keeps the counter from going negative when a handler is removed more
                // often than it was added; the chart hook is removed only at the transition to
                // zero.
                if (chartMouseClickSubscribers > 0 && --chartMouseClickSubscribers == 0)
                    this.chartViewer.Chart.MouseDown -= new PerpetuumSoft.Framework.Model.MouseEventHandler(OnChartMouseClick);
            }
        }

        /// <summary>
        /// Converts the chart model's mouse arguments into a Windows Forms MouseEventArgs. The
        /// position comes from the current cursor mapped into viewer client coordinates rather than
        /// from e, so with the cursor at screen (500,300) and the viewer's client origin at
        /// (400,250) the event carries (100,50).
        /// </summary>
        private void OnChartMouseClick(object sender, PerpetuumSoft.Framework.Model.MouseArguments e)
        {
            MouseEventArgs relocatedEvent = new MouseEventArgs(e.Button, e.Clicks,
                chartViewer.PointToClient(Cursor.Position).X, chartViewer.PointToClient(Cursor.Position).Y, e.Delta);
            // Raising through OnMouseClick delivers the event to every handler added to
            // base.MouseClick.
            OnMouseClick(relocatedEvent);
        }

        #endregion

        #region Constructor

        // default constructor for serialize
        public BaseControlLoadable() : this (null)
        {
        }

        /// <summary>
        /// With a null or missing fileName no chart is loaded and no channels are created, so only
        /// the preferences step at the end runs.
        /// </summary>
        public BaseControlLoadable(string fileName)
        {
            InitializeComponent();

            // Clearing the inherited channels means the finished control holds only channels that
            // resolve from the file's parameters.
            Channels.Clear(); // need to remove the default channel 1...

            // no chart empty, but existing fileName has been given
            if (File.Exists(fileName))
            {
                sourceFile = fileName;
                chartViewer.OpenChart(fileName);
                // A loaded chart with no elements fails construction with
                // InvalidOperationException instead of producing a blank control.
                if (chartViewer.Chart != null && chartViewer.Chart.Elements.Count == 0)
                {
                    throw new System.InvalidOperationException("Invalid control file: " + fileName);
                }

                for (int i = 0; i < chartViewer.Chart.Elements.Count; i++)
                {
                    // The exact type comparison rejects only plain ChartArea elements; a type
                    // derived from ChartArea would pass this check.
                    if (chartViewer.Chart.Elements[i].GetType() == typeof(ChartArea))
                    {
                        throw new System.InvalidOperationException("No charts supported by now! File: " + fileName);
                    }
                }

                // we now have a chart... cool, but we also need attached data and limits, and in other values, in future
                string fixedWidthText;
                // Control-level parameters use channel number 0, which the lookup maps to element
                // name "Control". A fixed flag is set only when the text is exactly "1"; any other
                // value, or null, leaves the inherited setting.
                fixedWidthText = GetFieldObjectPath(0, "FixedWidth");
                string fixedHeightText = GetFieldObjectPath(0, "FixedHeight");
                if (fixedWidthText == "1") FixedWidth = true;
                if (fixedHeightText == "1") FixedHeight = true;

                string minw = GetFieldObjectPath(0, "MinWidth");
                string minh = GetFieldObjectPath(0, "MinHeight");
                // Text that does not parse as an int leaves MinWidth unchanged; MinHeight below
                // behaves the same way.
                if (!string.IsNullOrEmpty(minw) && minw != null)
                {
                    int nw = 0;
                    if (int.TryParse(minw, out nw))
                        MinWidth = nw;
                }
                if (!string.IsNullOrEmpty(minh) && minh != null)
                {
                    int nh = 0;
                    if (int.TryParse(minh, out nh))
                        MinHeight = nh;
                }

                // Example: MinWidth 80, MinHeight 40 and a legend 20 high give a control 80 wide
                // and 60 tall. The explicit OnSizeChanged then rescales the chart instrument to
                // the viewer's new size.
                if (MinHeight > 0 || MinWidth > 0)
                {
                    Height = MinHeight + Legend.Height;
                    Width = MinWidth ;
                    OnSizeChanged(new EventArgs());
                }
            
                // Channel numbers 1 to 16 are looked up under element names "Channel_1" through
                // "Channel_16".
                for (uint nr = 1; nr <= 16; nr++)
                {
                    ChannelData cd = new ChannelData(nr, this);
                    bool bUseIt = false;

                    // value
                    cd.ValueFieldName = GetFieldObjectPath(nr, "ValueField");

                    // Becomes -1 when the parameter has no bracketed non-negative index.
                    cd.ValueIndex = GetFieldObjectPathIndex(nr, "ValueField");
                    
                    string sValueCount = GetFieldObjectPath(nr, "ValueCount");
                    uint valueCount;
                    // ValueCount is assigned only when the text parses as an unsigned integer, so
                    // null, negative or non-numeric text keeps the ChannelData default.
                    if (uint.TryParse(sValueCount, out valueCount))
                        cd.ValueCount = valueCount;

                    // Whether a channel is kept depends only on its value element being an Element
                    // and its value field a PropertyInfo; the limit, colorizer, fill, color, unit
                    // and name paths below are recorded either way.
                    if (cd.ValueElement != null && cd.ValueElement is namesp.Element && cd.ValueField != null && cd.ValueField is PropertyInfo)
                        bUseIt = true;
                    // associated limit
                    cd.MinElementFieldName = GetFieldObjectPath(nr, "MinimumField");

                    cd.MaxElementFieldName = GetFieldObjectPath(nr, "MaximumField");

                    // Limit strategy
                    cd.ColorizerFieldName = GetFieldObjectPath(nr, "ColorizerField");

                    // fill
                    cd.FillFieldName = GetFieldObjectPath(nr, "FillField");

                    // color
                    cd.ColorFieldName = GetFieldObjectPath(nr, "ColorField");

                    // unit
                    cd.UnitFieldName = GetFieldObjectPath(nr, "UnitField");

                    // channel name
                    cd.NameFieldName = GetFieldObjectPath(nr, "NameField");
                    
                    if (bUseIt)
                    {
                        // Replacing or adding keeps exactly one ChannelData per channel number.
                        if (Channels.ContainsKey(nr))
                            Channels[nr] = cd;
                        else
                            Channels.Add(nr, cd);
                    }
                }
            }

            // Preferences are cached per short type name. The first instance of a type loads its
            // settings from the registry under the full type name, saves them back, applies a
            // clone and caches the original. Later instances apply a clone of the cached copy, so
            // a control that changes its own configuration does not alter the shared one.
            if (!Preferences.CustomPreferences.ContainsKey(this.GetType().Name))
            {
                PreferencesDisplayControl p = new PreferencesDisplayControl("Preferences\\Controls\\" + this.GetType().ToString());
                p.LoadFromRegistry();
                p.SaveToRegistry();
                ApplyConfig(p.Clone());
                Preferences.CustomPreferences.Add(this.GetType().Name,p);
            }
            else
                ApplyConfig(Preferences.CustomPreferences[this.GetType().Name].Clone());
        }

        #endregion

        #region Source file

        /// <summary>
        /// Null when the control was built without an existing file.
        /// </summary>
        public string SourceFile 
	    {
		    get
                {
                    return sourceFile;
                }
	    }

        #endregion

        #region Abstract stuff, member access and data mapping implementation
        // IN THIS IMPLEMENTATION: fieldname is a string in the format "[digit, where 0=control, 1..16=channel]_[fieldname]"
        // e.g. Control_MinWidth = 80
        // e.g. Channel_1_MinimumField  = xCANVas.Items.ElemFoo.Bar

        protected override bool IsFieldObjectPathIsIndexed(uint chanNo, string field)
        {
            // The first parameter whose ElementName and Name match decides the result. It is true
            // only when PropertyName contains '.', '[' and ']' and the text between the first '['
            // and the first ']' parses to an int of at least zero: "Gauge1.Value[2]" gives true,
            // while "Gauge1.Value" gives false.
            string elementName;
            if (chanNo > 0)
                elementName = "Channel_" + chanNo.ToString(CultureInfo.CurrentUICulture);
            else
                elementName = "Control";
            // The Chart null test sits in the loop condition, so with no chart loaded the loop
            // never runs and the method returns false.
            for (int i = 0; chartViewer.Chart != null && i < chartViewer.Chart.Parameters.Count; i++)
            {
                if (chartViewer.Chart.Parameters[i].ElementName == elementName && chartViewer.Chart.Parameters[i].Name == field)
                {
                    if (chartViewer.Chart.Parameters[i].PropertyName.Contains(".") && chartViewer.Chart.Parameters[i].PropertyName.Contains("[") && chartViewer.Chart.Parameters[i].PropertyName.Contains("]"))
                    {
                        int ft = chartViewer.Chart.Parameters[i].PropertyName.IndexOf('[');
                        int lt = chartViewer.Chart.Parameters[i].PropertyName.IndexOf(']');
                        string idx = chartViewer.Chart.Parameters[i].PropertyName.Substring(ft + 1, lt - ft - 1);
                        int value = -1;
                        if (int.TryParse(idx, out value))
                            return (value >= 0);
                        return false;
                    }
                    else
                        return false;
                }
            }


            return false;
        }


        /// <summary>
        /// Uses the same match and bracket rules as IsFieldObjectPathIsIndexed but returns the
        /// index itself, so "Gauge1.Value[3]" gives 3; any unmatched, unbracketed or unparseable
        /// case gives -1.
        /// </summary>
        protected override int GetFieldObjectPathIndex(uint chanNo, string field)
        {
            string elementName;
            if (chanNo > 0)
                elementName = "Channel_" + chanNo.ToString(CultureInfo.CurrentUICulture);
            else
                elementName = "Control";
            for (int i = 0; chartViewer.Chart != null && i < chartViewer.Chart.Parameters.Count; i++)
            {
                if (chartViewer.Chart.Parameters[i].ElementName == elementName && chartViewer.Chart.Parameters[i].Name == field)
                {
                    if (chartViewer.Chart.Parameters[i].PropertyName.Contains(".") && chartViewer.Chart.Parameters[i].PropertyName.Contains("[") && chartViewer.Chart.Parameters[i].PropertyName.Contains("]"))
                    {
                        int ft = chartViewer.Chart.Parameters[i].PropertyName.IndexOf('[');
                        int lt = chartViewer.Chart.Parameters[i].PropertyName.IndexOf(']');
                        string idx = chartViewer.Chart.Parameters[i].PropertyName.Substring(ft + 1, lt - ft - 1);
                        int value = -1;
                        if (int.TryParse(idx, out value))
                        {
                            // Negative indexes are reported as -1, the same value used for "no
                            // index".
                            if (value < 0) return -1;
                            return value;
                        }
                        else return -1;
                    }
                    else return -1;
                }
            }


            return -1;
        }

        /// <summary>
        /// Returns the matched PropertyName with any bracket suffix removed, so "Gauge1.Value[3]"
        /// becomes "Gauge1.Value". It returns null when no chart is loaded or no parameter matches;
        /// this text is what GetFieldObject later resolves.
        /// </summary>
        protected override string GetFieldObjectPath(uint chanNo, string field)
        {
            string elementName;
            if (chanNo > 0)
                elementName = "Channel_" + chanNo.ToString(CultureInfo.CurrentUICulture);
            else
                elementName = "Control";
            for (int i = 0; chartViewer.Chart != null && i < chartViewer.Chart.Parameters.Count; i++)
            {
                if (chartViewer.Chart.Parameters[i].ElementName == elementName && chartViewer.Chart.Parameters[i].Name == field)
                {
                    if (chartViewer.Chart.Parameters[i].PropertyName.Contains("["))
                        return chartViewer.Chart.Parameters[i].PropertyName.Substring(0, chartViewer.Chart.Parameters[i].PropertyName.IndexOf('['));
                    else
                        return chartViewer.Chart.Parameters[i].PropertyName;
                }
            }


            return null;
        }

        /// <summary>
        /// All three outputs stay null for empty input, an unparseable fixed value, text without a
        /// dot, or an unknown element or property. "fixed:12.5" yields fixedValue 12.5f, parsed
        /// with the current culture because no culture is passed. "Gauge1.Value" yields the element
        /// named Gauge1 and its Value property.
        /// </summary>
        public override void GetFieldObject(string field, out object elem, out object property, out object fixedValue)
        {
            elem = null;
            property = null;
            fixedValue = null;

            if (!string.IsNullOrEmpty(field))
            {
                if (field == null) return;
                if (field.StartsWith("fixed:"))
                {
                    // this is a fixed value
                    float val = 0.0f;
                    if (float.TryParse(field.Substring("fixed:".Length), out val) == false)
                        return;

                    // parse "foo" into a fixed value
                    elem = null;
                    field = null;
                    fixedValue = val;
                }
                else
                {

                    // custom mapped value
                    string[] parts = field.Split(new char[] { '.' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    // The split stops at the first dot and drops empty pieces: ".Value" leaves one
                    // part and resolves nothing, and "A.B.C" asks for a property literally named
                    // "B.C", which GetProperty does not find.
                    if (parts.Length == 2)
                    {
                        object o = chartViewer.Chart.GetByName(parts[0]);
                        if (o == null) return;
                        Type t = o.GetType();
                        // GetProperty searches the element's runtime type for a public property
                        // with that name.
                        PropertyInfo info = t.GetProperty(parts[1]);
                        if (info == null) return;

                        elem = o;
                        property = info;
                    }
                }
            }
        }
        #endregion

        #region public virtual things: timer, limit switch, designer

        /// <summary>
        /// Each valid channel's value at timeRef picks a color. A value at or below the warning
        /// level, or NaN, gives NormalColor; a value at or below the danger level gives
        /// WarningColor; anything higher gives DangerColor. With levels 70 and 90, readings of 65,
        /// 80 and 95 give normal, warning and danger.
        /// </summary>
        public override void AdvanceTime(DateTime timeRef)
        {
            base.AdvanceTime(timeRef);
            
            uint[] idxs = GetValidChannelIndexes();
            for (int i = 0; i < idxs.Length; i++)
            {
                float currentValue = GetValue(timeRef, idxs[i]);
                
                // only change colors if necessary
                if (Configuration != null && Channels[idxs[i]].FillElement != null && Channels[idxs[i]].FillField != null && Channels[idxs[i]].FillField is PropertyInfo)
                {
                    // The exact PropertyType match means only a property declared as Fill receives
                    // the new SolidFill; a property declared as a Fill subtype is left alone.
                    if (((PropertyInfo)Channels[idxs[i]].FillField).PropertyType == typeof(Fill))
                    {
                        Fill newfill = null;

                        System.Drawing.Color c;
                        // calculate
                        if (currentValue <= GetWarningLevel(idxs[i]) || float.IsNaN(currentValue))
                            c = Configuration.NormalColor;
                        else if (currentValue <= GetDangerLevel(idxs[i]))
                            c = Configuration.WarningColor;
                        else
                            c = Configuration.DangerColor;

                        newfill = new SolidFill(c);

                        if (newfill != null)
                        {
                            ((PropertyInfo)Channels[idxs[i]].FillField).SetValue(Channels[idxs[i]].FillElement, newfill, null);
                        }
                    }
                }

                if (Configuration != null && Channels[idxs[i]].ColorElement != null && Channels[idxs[i]].ColorField != null && Channels[idxs[i]].ColorField is PropertyInfo)
                {
                    // The color property is written only when it is declared exactly as
                    // System.Drawing.Color, using the same thresholds as the fill above.
                    if (((PropertyInfo)Channels[idxs[i]].ColorField).PropertyType == typeof(System.Drawing.Color))
                    {
                        System.Drawing.Color c;
                        // calculate
                        if (currentValue <= GetWarningLevel(idxs[i]) || float.IsNaN(currentValue))
                            c = Configuration.NormalColor;
                        else if (currentValue <= GetDangerLevel(idxs[i]))
                            c = Configuration.WarningColor;
                        else
                            c = Configuration.DangerColor;
                        ((PropertyInfo)Channels[idxs[i]].ColorField).SetValue(Channels[idxs[i]].ColorElement, c, null);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds each valid channel's colorizer from its minimum, maximum, warning and danger
        /// levels and the three configured colors. The colorizer property must be declared exactly
        /// as Colorizer, and a value is written only when ControlHelperFunctions.CreateColorizer
        /// reports success.
        /// </summary>
        public override void ApplyLimits()
        {
            base.ApplyLimits();
            uint[] idxs = GetValidChannelIndexes();
            for (uint i = 0; i < idxs.Length; i++)
            {
                // Configuration does not change inside the loop, so this break skips every channel
                // once it is null.
                if (Configuration == null) break;

                // set configs from existing value...
                if (Channels[idxs[i]].ColorizerElement != null && Channels[idxs[i]].ColorizerField != null && (Channels[idxs[i]].ColorizerElement is namesp.Element ) && Channels[idxs[i]].ColorizerField is PropertyInfo)
                {
                    if (((PropertyInfo)Channels[idxs[i]].ColorizerField).PropertyType == typeof(Colorizer))
                    {
                        Colorizer newcolorizer = null;

                        // single fixed color colorizer
                        if (((PropertyInfo)Channels[idxs[i]].ColorizerField).PropertyType == typeof(SingleColorColorizer))
                        {
                            newcolorizer = new SingleColorColorizer();
                            ((SingleColorColorizer)newcolorizer).Color = Configuration.NormalColor;
                        }
                        // defined limits in preferences (color sections)
                        else if (((PropertyInfo)Channels[idxs[i]].ColorizerField).PropertyType == typeof(Colorizer))
                        {
                            SectionsColorizer colorizer = null;
                            if (ControlHelperFunctions.CreateColorizer(ref colorizer, Configuration.NormalColor,
                                Configuration.WarningColor, Configuration.DangerColor,
                                GetMinimum(idxs[i]), GetMaximum(idxs[i]),
                                GetWarningLevel(idxs[i]), GetDangerLevel(idxs[i])))
                            {
                                newcolorizer = colorizer;
                            }
                        }

                        if (newcolorizer != null)
                        {
                            ((PropertyInfo)Channels[idxs[i]].ColorizerField).SetValue(Channels[idxs[i]].ColorizerElement, newcolorizer, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always true, so callers may offer RunDesigner, which hands off to the viewer's own
        /// designer.
        /// </summary>
        public override bool Designable { get { return true; } }

        public override void RunDesigner()
        {
            chartViewer.RunDesigner();
        }
        #endregion

        #region OnSizeChanged

        /// <summary>
        /// The null checks cover calls made before InitializeComponent has created the viewer or
        /// before a chart is loaded.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // resize chart element accordingly
            if (chartViewer != null && chartViewer.Chart != null && chartViewer.Chart.Instrument != null)
            {
                // The viewer's pixel size is multiplied by the chart's MeasureUnit.K to get the
                // instrument size in chart units: a 359 by 53 viewer with K of 2 gives 718 by 106.
                // Invalidate then redraws the chart at that size.
                chartViewer.Chart.Instrument.Size = new PerpetuumSoft.Framework.Drawing.Vector(
                    chartViewer.Size.Width * chartViewer.Chart.MeasureUnit.K, chartViewer.Size.Height * chartViewer.Chart.MeasureUnit.K);
                chartViewer.Chart.Invalidate();
            }

        }

        #endregion
    }
}
