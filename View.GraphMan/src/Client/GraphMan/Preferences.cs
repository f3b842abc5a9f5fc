/*
 * Holds the application's display preferences as static groups, each bound to its own registry
 * section: settings for the graph manager, the normal graph and its axes and trigger, the scope
 * view and its own graph and axes, and the controls. The static constructor builds every group
 * before calling LoadFromRegistry, so the first touch of any Preferences member has already filled
 * all of them from stored values or defaults. LoadFromRegistry and SaveToRegistry pass each
 * group's load or save call through to the group, which reads or writes its own keys through
 * Profiler. PrefGraphMan is the one group defined here: it keeps its values in plain fields behind
 * properties and round-trips them by key name, so each key must match between its load and save
 * methods.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.GraphMan.Properties;
using qualelia.Utility;
using qualelia.Client.GraphMan.Utility;

namespace qualelia.Client.GraphMan
{
  [Serializable]
  class Preferences
  {
    /// <summary>
    /// Runs once, on the first access to any static member. Every group object must exist before
    /// LoadFromRegistry runs, because that method calls into each of them in turn.
    /// </summary>
    static Preferences()
    {
      GraphMan = new PrefGraphMan("Preferences\\GraphManager");

      Graph = new PrefGraph("Preferences\\Graph");
      YAxis = new PrefYAxis("Preferences\\YAxis");
      // The second argument separates the normal time axis (false) from the scope time axis (true)
      // that is built further down.
      TimeAxis = new PrefTimeAxis("Preferences\\TimeAxis", false);
      Trigger = new PrefTrigger("Preferences\\Trigger");

      // The scope settings use a separate PrefScope instance under their own section, so scope and
      // graph-manager values are stored apart even though both are typed as IPreferencesManager.
      Scope = new PrefScope("Preferences\\Scope");

      ScopeGraph = new PrefGraph("Preferences\\Scope\\Graph");
      ScopeYAxis = new PrefYAxis("Preferences\\Scope\\YAxis");
      ScopeTimeAxis = new PrefTimeAxis("Preferences\\Scope\\TimeAxis", true);

      Controls = new PrefControls("Preferences\\Controls");

      // Loading happens before the image list is built, so any values read here are in place
      // before the icons are created.
      Preferences.LoadFromRegistry();
      Preferences.LoadImageList();
    }


    public static IPreferencesManager GraphMan;
    public static PrefGraph Graph;
    public static PrefYAxis YAxis;
    public static PrefTimeAxis TimeAxis;
    public static PrefTrigger Trigger;

    public static IPreferencesManager Scope;
    public static PrefGraph ScopeGraph;
    public static PrefYAxis ScopeYAxis;
    public static PrefTimeAxis ScopeTimeAxis;

    public static PrefControls Controls;
    public static ImageList ImageList;
    /// <summary>
    /// Fills every group from the registry in place. Callers can run it again to throw away unsaved
    /// edits held in the static objects.
    /// </summary>
    public static void LoadFromRegistry()
    {
      GraphMan.LoadFromRegistry();

      Graph.LoadFromRegistry();
      YAxis.LoadFromRegistry();
      TimeAxis.LoadFromRegistry();
      Trigger.LoadFromRegistry();

      Scope.LoadFromRegistry();
      ScopeGraph.LoadFromRegistry();
      ScopeYAxis.LoadFromRegistry();
      ScopeTimeAxis.LoadFromRegistry();

      Controls.LoadFromRegistry();
    }

    /// <summary>
    /// Writes every group back under its own section. For PrefGraphMan the values are read straight
    /// from its properties, so SignalColors must hold at least 16 entries by then.
    /// </summary>
    public static void SaveToRegistry()
    {
      Graph.SaveToRegistry();
      GraphMan.SaveToRegistry();
      YAxis.SaveToRegistry();
      TimeAxis.SaveToRegistry();
      Trigger.SaveToRegistry();

      Scope.SaveToRegistry();
      ScopeGraph.SaveToRegistry();
      ScopeYAxis.SaveToRegistry();
      ScopeTimeAxis.SaveToRegistry();

      Controls.SaveToRegistry();
    }

    /// <summary>
    /// ImageSize has to be set before AddStrip, because AddStrip cuts the bitmap into tiles of that
    /// size. For 16x16 tiles, a strip 64 pixels wide gives four images, and pixels in the
    /// TransparentColor are drawn as transparent.
    /// </summary>
    static void LoadImageList()
    {
      ImageList = new ImageList();
      ImageList.ColorDepth = ColorDepth.Depth24Bit;
      ImageList.ImageSize = new Size(16, 16);
      ImageList.TransparentColor = Color.Magenta;
      Bitmap bitmap = Resources.preferences;
      ImageList.Images.AddStrip(bitmap);
    }
  }

  [Serializable]
  class PrefGraphMan : IPreferencesManager
  {
    /// <summary>
    /// Fixed count of signal colour slots. LoadFromRegistry sizes the array with it, and both load
    /// and save handle indexes 0 to 15 by name.
    /// </summary>
    private static readonly int nrSignalColors = 16;

    private SmoothingMode drawMode;
    private LayoutType layoutType;
    private bool showToolbar;
    private bool showValuesInLegend;
    private bool showSignalBars;
    private bool transparentLegends;
    private Color backgroundColor;
    private Color gridColor;
    private Color axisColor;
    private Font axisFont;
    private Font legendFont;

    /// <summary>
    /// The blend is kept inside a serializable wrapper; the BackColor property reads and writes the
    /// inner ColorBlend directly.
    /// </summary>
    private SerializableColorBlend backColor = new SerializableColorBlend();
    private Color[] signalColors;
    private static TimeSpan maxIdleTime;
    TimeSpan timerInterval;

    /// <summary>
    /// Registry section that every key of this instance is read from and written to, fixed by the
    /// constructor.
    /// </summary>
    protected string section;

    public PrefGraphMan(string section)
    {
      this.section = section;
    }

    public SmoothingMode DrawMode
    {
      get
      {
        return drawMode;
      }
      set
      {
        drawMode = value;
      }
    }

    public LayoutType LayoutType
    {
      get
      {
        return layoutType;
      }
      set
      {
        layoutType = value;
      }
    }

    public bool ShowToolbar
    {
      get
      {
        return showToolbar;
      }
      set
      {
        showToolbar = value;
      }
    }

    public bool ShowValuesInLegend
    {
      get
      {
        return showValuesInLegend;
      }
      set
      {
        showValuesInLegend = value;
      }
    }

    public bool ShowSignalBars
    {
      get
      {
        return showSignalBars;
      }
      set
      {
        showSignalBars = value;
      }
    }

    public bool TransparentLegends
    {
      get
      {
        return transparentLegends;
      }
      set
      {
        transparentLegends = value;
      }
    }

    public Color BackgroundColor
    {
      get
      {
        return backgroundColor;
      }
      set
      {
        backgroundColor = value;
      }
    }

    public ColorBlend BackColor
    {
      get
      {
        return backColor.Blend;
      }
      set
      {
        backColor.Blend = value;
      }
    }

    public Color GridColor
    {
      get
      {
        return gridColor;
      }
      set
      {
        gridColor = value;
      }
    }

    public Color AxisColor
    {
      get
      {
        return axisColor;
      }
      set
      {
        axisColor = value;
      }
    }

    /// <summary>
    /// Returns the live array, so callers that change entries change the stored preferences without
    /// calling the setter.
    /// </summary>
    public Color[] SignalColors
    {
      get
      {
        return signalColors;
      }
      set
      {
        signalColors = value;
      }
    }

    public int NrSignalColors
    {
      get { return PrefGraphMan.nrSignalColors; }
    }

    public Font AxisFont
    {
      get
      {
        return axisFont;
      }
      set
      {
        axisFont = value;
      }
    }

    public Font LegendFont
    {
      get
      {
        return legendFont;
      }
      set
      {
        legendFont = value;
      }
    }

    public TimeSpan MaxIdleTime
    {
      get
      {
        return maxIdleTime;
      }
      set
      {
        maxIdleTime = value;
      }
    }

    /// <summary>
    /// The setter rounds down to a multiple of 50 ms and never goes below 50 ms. For example, 137
    /// ms becomes (137 / 50) * 50 = 100 ms, and 30 ms becomes max(50, 0) = 50 ms.
    /// </summary>
    public TimeSpan UpdateTime
    {
      get { return timerInterval; }
      set
      {
        int tmpInt = (int)value.TotalMilliseconds;
        timerInterval = TimeSpan.FromMilliseconds(Math.Max(50, (tmpInt / 50) * 50));
      }
    }

    public TimeSpan HoldOffInterval
    {
      get { return new TimeSpan(); }
      set { }
    }
    
    private bool showDigitalOnTop;
    public bool ShowDigitalOnTop
    {
      get { return showDigitalOnTop; }
      set { showDigitalOnTop = value; }
    }

    /// <summary>
    /// Returns a separate copy made by CloneHelper and cast back to the interface, so edits to the
    /// copy can be dropped without touching this instance.
    /// </summary>
    public IPreferencesManager Clone()
    {
      return (IPreferencesManager)CloneHelper.Clone(this);
    }

    /// <summary>
    /// Each value is read with a default that applies when the key is absent. Setters run where
    /// properties are used, so UpdateTime gets its 50 ms rounding on load as well.
    /// </summary>
    public void LoadFromRegistry()
    {
      DrawMode = (SmoothingMode)Profiler.ReadProfileInt(section, "DrawMode", (int)SmoothingMode.HighQuality);
      LayoutType = (LayoutType)Profiler.ReadProfileInt(section, "LayoutType", (int)LayoutType.Horizontal);
      ShowToolbar = Profiler.ReadProfileBool(section, "ShowToolbar", true);
      ShowValuesInLegend = Profiler.ReadProfileBool(section, "ShowValuesInLegend", true);
      TransparentLegends = Profiler.ReadProfileBool(section, "TransparentLegends", true);
      ShowSignalBars = Profiler.ReadProfileBool(section, "ShowSignalBars", true);
      ShowDigitalOnTop = Profiler.ReadProfileBool(section, "ShowDigitalOnTop", false);

      BackgroundColor = Profiler.ReadProfileColor(section, "BackgroundColor", SystemColors.Control);
      // The gradient is stored as one string under GraphColor. An empty or missing value leads to
      // a default two-stop blend at positions 0 and 1 with both stops white, which fills the graph
      // in a single colour.
      string bc = (string)Profiler.ReadProfileObject(section, "GraphColor", string.Empty);
      if (bc == string.Empty)
      {
        //default = white
        BackColor = new ColorBlend(2);
        BackColor.Positions[0] = 0.0F;
        BackColor.Positions[1] = 1.0F;
        BackColor.Colors[0] = BackColor.Colors[1] = Color.White;
      }
      else
        BackColor = ColorBlendConverter.ConvertFromString(bc);

      GridColor = Profiler.ReadProfileColor(section, "GridColor", Color.LightGray);
      AxisColor = Profiler.ReadProfileColor(section, "AxisColor", Color.Black);

      // A new array is allocated on every load, which replaces any array a caller got earlier.
      // Each slot reads SignalColor_i with its own fixed ARGB default.
      signalColors = new Color[NrSignalColors];
      signalColors[0] = Profiler.ReadProfileColor(section, "SignalColor_0", Color.FromArgb(unchecked((int)0xFF0000FF)));
      signalColors[1] = Profiler.ReadProfileColor(section, "SignalColor_1", Color.FromArgb(unchecked((int)0xFFFF0000)));
      signalColors[2] = Profiler.ReadProfileColor(section, "SignalColor_2", Color.FromArgb(unchecked((int)0xFF008000)));
      signalColors[3] = Profiler.ReadProfileColor(section, "SignalColor_3", Color.FromArgb(unchecked((int)0xFF808000)));
      signalColors[4] = Profiler.ReadProfileColor(section, "SignalColor_4", Color.FromArgb(unchecked((int)0xFF800080)));
      signalColors[5] = Profiler.ReadProfileColor(section, "SignalColor_5", Color.FromArgb(unchecked((int)0xFF008080)));
      signalColors[6] = Profiler.ReadProfileColor(section, "SignalColor_6", Color.FromArgb(unchecked((int)0xFF808080)));
      signalColors[7] = Profiler.ReadProfileColor(section, "SignalColor_7", Color.FromArgb(unchecked((int)0xFF0000C0)));
      signalColors[8] = Profiler.ReadProfileColor(section, "SignalColor_8", Color.FromArgb(unchecked((int)0xFF00CC00)));
      signalColors[9] = Profiler.ReadProfileColor(section, "SignalColor_9", Color.FromArgb(unchecked((int)0xFFCC0000)));
      signalColors[10] = Profiler.ReadProfileColor(section, "SignalColor_10", Color.FromArgb(unchecked((int)0xFF00CCCC)));
      signalColors[11] = Profiler.ReadProfileColor(section, "SignalColor_11", Color.FromArgb(unchecked((int)0xFFCC00CC)));
      signalColors[12] = Profiler.ReadProfileColor(section, "SignalColor_12", Color.FromArgb(unchecked((int)0xFFCCCC00)));
      signalColors[13] = Profiler.ReadProfileColor(section, "SignalColor_13", Color.FromArgb(unchecked((int)0xFF0000FF)));
      signalColors[14] = Profiler.ReadProfileColor(section, "SignalColor_14", Color.FromArgb(unchecked((int)0xFF00FF00)));
      signalColors[15] = Profiler.ReadProfileColor(section, "SignalColor_15", Color.FromArgb(unchecked((int)0xFFFF0000)));

      // The same Font instance is the default for both axis and legend text, so when both keys are
      // missing the two properties share one object.
      Font defFont = new Font("Arial", 8);
      AxisFont = Profiler.ReadProfileFont(section, "AxisFont", defFont);
      LegendFont = Profiler.ReadProfileFont(section, "LegendFont", defFont);
      // MaxIdleTime is stored in whole seconds and UpdateTime in milliseconds. SaveToRegistry
      // writes them back in the same units.
      MaxIdleTime = TimeSpan.FromSeconds(Profiler.ReadProfileInt(section, "MaxIdleTime", 300));
      UpdateTime = TimeSpan.FromMilliseconds(Profiler.ReadProfileInt(section, "UpdateTime", 50));
    }

    public void SaveToRegistry()
    {
      Profiler.WriteProfileInt(section, "DrawMode", (int)DrawMode);
      Profiler.WriteProfileInt(section, "LayoutType", (int)LayoutType);
      Profiler.WriteProfileBool(section, "ShowToolbar", ShowToolbar);
      Profiler.WriteProfileBool(section, "ShowValuesInLegend", ShowValuesInLegend);
      Profiler.WriteProfileBool(section, "TransparentLegends", TransparentLegends);
      Profiler.WriteProfileBool(section, "ShowSignalBars", ShowSignalBars);
      Profiler.WriteProfileBool(section, "ShowDigitalOnTop", ShowDigitalOnTop);
      Profiler.WriteProfileColor(section, "BackgroundColor", BackgroundColor);
      // The blend goes back through ColorBlendConverter as a string, the same form that
      // LoadFromRegistry parses under GraphColor.
      Profiler.WriteProfileObject(section, "GraphColor", ColorBlendConverter.ConvertToString(BackColor));
      Profiler.WriteProfileColor(section, "GridColor", GridColor);
      Profiler.WriteProfileColor(section, "AxisColor", AxisColor);
      Profiler.WriteProfileColor(section, "SignalColor_0", SignalColors[0]);
      Profiler.WriteProfileColor(section, "SignalColor_1", SignalColors[1]);
      Profiler.WriteProfileColor(section, "SignalColor_2", SignalColors[2]);
      Profiler.WriteProfileColor(section, "SignalColor_3", SignalColors[3]);
      Profiler.WriteProfileColor(section, "SignalColor_4", SignalColors[4]);
      Profiler.WriteProfileColor(section, "SignalColor_5", SignalColors[5]);
      Profiler.WriteProfileColor(section, "SignalColor_6", SignalColors[6]);
      Profiler.WriteProfileColor(section, "SignalColor_7", SignalColors[7]);
      Profiler.WriteProfileColor(section, "SignalColor_8", SignalColors[8]);
      Profiler.WriteProfileColor(section, "SignalColor_9", SignalColors[9]);
      Profiler.WriteProfileColor(section, "SignalColor_10", SignalColors[10]);
      Profiler.WriteProfileColor(section, "SignalColor_11", SignalColors[11]);
      Profiler.WriteProfileColor(section, "SignalColor_12", SignalColors[12]);
      Profiler.WriteProfileColor(section, "SignalColor_13", SignalColors[13]);
      Profiler.WriteProfileColor(section, "SignalColor_14", SignalColors[14]);
      Profiler.WriteProfileColor(section, "SignalColor_15", SignalColors[15]);
      Profiler.WriteProfileFont(section, "AxisFont", AxisFont);
      Profiler.WriteProfileFont(section, "LegendFont", LegendFont);
      // Truncated to whole seconds, so a value such as 90.7 s is stored as 90.
      Profiler.WriteProfileInt(section, "MaxIdleTime", (int)MaxIdleTime.TotalSeconds);
      // UpdateTime is already a multiple of 50 ms, so the stored number reloads to the same
      // interval.
      Profiler.WriteProfileInt(section, "UpdateTime", (int)UpdateTime.TotalMilliseconds);
    }
  }
}
