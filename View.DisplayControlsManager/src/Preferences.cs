/*
 * Holds the display preferences as shared static objects, one per control kind, each bound to a
 * section path under "Preferences\\" in the store that Profiler reads and writes. The static
 * constructor of Preferences builds every object with its section, loads each from the store, then
 * builds a shared 16-pixel image list. Each preference class reads its values with defaults
 * through Profiler and writes them back under the same section and value names. Colors are kept as
 * Color for code and mirrored as HTML strings so XmlSerializer can persist them. Copies are made
 * through CloneHelper.Clone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using qualelia.Utility;
using System.Drawing;
using Microsoft.Win32;
using System.Xml.Serialization;
using qualelia.Client.DisplayControls.Properties;
using System.Windows.Forms;
using System.ComponentModel;

namespace qualelia.Client.DisplayControls
{
	/// <summary>
	/// Static-only container: the private constructor blocks instances, and all state lives in
	/// static fields that are filled once by the static constructor before any member is first
	/// used.
	/// </summary>
	[Serializable()]
	public sealed class Preferences
	{
		/// <summary>
		/// Extra per-control preferences keyed by string; SaveToRegistry writes each entry, but
		/// LoadFromRegistry does not read them, so entries must be loaded by whoever adds them.
		/// </summary>
		private static Dictionary<string, PreferencesDisplayControl> customPreferences = new System.Collections.Generic.Dictionary<string, PreferencesDisplayControl>();

		public static System.Collections.Generic.Dictionary<string, PreferencesDisplayControl> CustomPreferences
		{
			get { return Preferences.customPreferences; }
			set { Preferences.customPreferences = value; }
		}

		/// <summary>
		/// The objects must be created before LoadFromRegistry runs, because it reaches them
		/// through the static properties and would hit null references otherwise. Each object gets
		/// its own section path, so two controls never share stored values.
		/// </summary>
		static Preferences()
		{
			manager = new PreferencesDisplayManager("Preferences\\DisplayManager");
			customControl = new PreferencesDisplayControl("Preferences\\DisplayControl");
			advancedLevel = new PreferencesDisplayControlAdvancedLevel("Preferences\\Controls\\AdvancedLevel");
			digitalMeter = new PreferencesDisplayControlDigitalMeter("Preferences\\Controls\\DigitalMeter");
			analogMeter = new PreferencesDisplayControlAnalogMeter("Preferences\\Controls\\AnalogMeter");
			circularGauge = new PreferencesDisplayControlCircularGauge("Preferences\\Controls\\CircularGauge");
			multiPositionSwitch = new PreferencesDisplayControlMultiPositionSwitch("Preferences\\Controls\\MultiPositionSwitch");
			imageViewer = new PreferencesDisplayControlImageViewer("Preferences\\Controls\\ImageViewer");
			simplePie = new PreferencesDisplayControlSimplePie("Preferences\\Controls\\SimplePie");
			odometer = new PreferencesDisplayControlOdometer("Preferences\\Controls\\Odometer");
			tank = new PreferencesDisplayControlTank("Preferences\\Controls\\Tank");
			slidingGauge = new PreferencesDisplayControlSlidingGauge("Preferences\\Controls\\SlidingGauge");
			matrix = new PreferencesDisplayControlMatrix("Preferences\\Controls\\Matrix");
			oscilloscope = new PreferencesDisplayControlOscilloscope("Preferences\\Controls\\Oscilloscope");
            pdfViewer = new PreferencesDisplayControlPdfViewer("Preferences\\Controls\\PDFViewer");
            valueLabel = new PreferencesDisplayControlValueLabel("Preferences\\Controls\\Label");

			LoadFromRegistry();
			LoadImageList();
		}

		private Preferences() { }

		private static PreferencesDisplayManager manager;
		private static PreferencesDisplayControl customControl;
		private static PreferencesDisplayControlAdvancedLevel advancedLevel;
		private static PreferencesDisplayControlDigitalMeter digitalMeter;
		private static PreferencesDisplayControlAnalogMeter analogMeter;
		private static PreferencesDisplayControlCircularGauge circularGauge;
		private static PreferencesDisplayControlMultiPositionSwitch multiPositionSwitch;
		private static PreferencesDisplayControlImageViewer imageViewer;
		private static PreferencesDisplayControlSimplePie simplePie;
		private static PreferencesDisplayControlOdometer odometer;
		private static PreferencesDisplayControlTank tank;
		private static PreferencesDisplayControlSlidingGauge slidingGauge;
		private static PreferencesDisplayControlMatrix matrix;
		private static PreferencesDisplayControlOscilloscope oscilloscope;
        private static PreferencesDisplayControlPdfViewer pdfViewer;
        private static PreferencesDisplayControlValueLabel valueLabel;
		/// <summary>
		/// Built by LoadImageList from the preferences bitmap resource; it is replaced as a whole
		/// rather than cleared.
		/// </summary>
		private static System.Windows.Forms.ImageList imageList;

		public static PreferencesDisplayManager DisplayManager
		{
			get { return manager; }
			set { manager = value; }
		}
		public static PreferencesDisplayControl DisplayControl
		{
			get { return customControl; }
			set { customControl = value; }
		}
		public static PreferencesDisplayControlAdvancedLevel DisplayControlAdvancedLevel
		{
			get { return advancedLevel; }
			set { advancedLevel = value; }
		}
		public static PreferencesDisplayControlDigitalMeter DisplayControlDigitalMeter
		{
			get { return digitalMeter; }
			set { digitalMeter = value; }
		}
		public static PreferencesDisplayControlAnalogMeter DisplayControlAnalogMeter
		{
			get { return analogMeter; }
			set { analogMeter = value; }
		}
		public static PreferencesDisplayControlCircularGauge DisplayControlCircularGauge
		{
			get { return circularGauge; }
			set { circularGauge = value; }
		}
		public static PreferencesDisplayControlMultiPositionSwitch DisplayControlMultiPositionSwitch
		{
			get { return multiPositionSwitch; }
			set { multiPositionSwitch = value; }
		}
		public static PreferencesDisplayControlImageViewer DisplayControlImageViewer
		{
			get { return imageViewer; }
			set { imageViewer = value; }
		}
		public static PreferencesDisplayControlSimplePie DisplayControlSimplePie
		{
			get { return simplePie; }
			set { simplePie = value; }
		}
		public static PreferencesDisplayControlOdometer DisplayControlOdometer
		{
			get { return odometer; }
			set { odometer = value; }
		}
		public static PreferencesDisplayControlTank DisplayControlTank
		{
			get { return tank; }
			set { tank = value; }
		}
		public static PreferencesDisplayControlSlidingGauge DisplayControlSlidingGauge
		{
			get { return slidingGauge; }
			set { slidingGauge = value; }
		}
		public static PreferencesDisplayControlMatrix DisplayControlMatrix
		{
			get { return matrix; }
			set { matrix = value; }
		}
		public static PreferencesDisplayControlOscilloscope DisplayControlOscilloscope
		{
			get { return oscilloscope; }
			set { oscilloscope = value; }
		}
        public static PreferencesDisplayControlPdfViewer DisplayControlPdfViewer
        {
            get { return pdfViewer; }
            set { pdfViewer = value; }
        }
        public static PreferencesDisplayControlValueLabel DisplayControlValueLabel
        {
            get { return valueLabel; }
            set { valueLabel = value; }
        }
		public static System.Windows.Forms.ImageList ImageList
		{
			get { return Preferences.imageList; }
			set { Preferences.imageList = value; }
		}

		/// <summary>
		/// Reloads the fixed set of preference objects from the store, overwriting any in-memory
		/// changes. A property that was set to null throws here.
		/// </summary>
		public static void LoadFromRegistry()
		{
			DisplayManager.LoadFromRegistry();
			DisplayControl.LoadFromRegistry();
			DisplayControlAdvancedLevel.LoadFromRegistry();
			DisplayControlDigitalMeter.LoadFromRegistry();
			DisplayControlAnalogMeter.LoadFromRegistry();
			DisplayControlCircularGauge.LoadFromRegistry();
			DisplayControlMultiPositionSwitch.LoadFromRegistry();
			DisplayControlSimplePie.LoadFromRegistry();
			DisplayControlOdometer.LoadFromRegistry();
			DisplayControlTank.LoadFromRegistry();
			DisplayControlSlidingGauge.LoadFromRegistry();
			DisplayControlMatrix.LoadFromRegistry();
			DisplayControlOscilloscope.LoadFromRegistry();
            DisplayControlPdfViewer.LoadFromRegistry();
            DisplayControlValueLabel.LoadFromRegistry();
            DisplayControlImageViewer.LoadFromRegistry();
		}
		/// <summary>
		/// Writes the fixed set in the same order as LoadFromRegistry, then every custom entry,
		/// each under its own section.
		/// </summary>
		public static void SaveToRegistry()
		{
			DisplayManager.SaveToRegistry();
			DisplayControl.SaveToRegistry();
			DisplayControlAdvancedLevel.SaveToRegistry();
			DisplayControlDigitalMeter.SaveToRegistry();
			DisplayControlAnalogMeter.SaveToRegistry();
			DisplayControlCircularGauge.SaveToRegistry();
			DisplayControlMultiPositionSwitch.SaveToRegistry();
			DisplayControlSimplePie.SaveToRegistry();
			DisplayControlOdometer.SaveToRegistry();
			DisplayControlTank.SaveToRegistry();
			DisplayControlSlidingGauge.SaveToRegistry();
			DisplayControlMatrix.SaveToRegistry();
			DisplayControlOscilloscope.SaveToRegistry();
            DisplayControlPdfViewer.SaveToRegistry();
            DisplayControlValueLabel.SaveToRegistry();
            DisplayControlImageViewer.SaveToRegistry();


			foreach (PreferencesDisplayControl pref in CustomPreferences.Values)
				pref.SaveToRegistry();
		}
		/// <summary>
		/// Creates a fresh list each call. ImageSize must be set before images are added, because
		/// AddStrip cuts the strip into pieces of that size; magenta pixels become transparent.
		/// </summary>
		private static void LoadImageList()
		{
			ImageList = new ImageList();
			ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			ImageList.ImageSize = new Size(16, 16);
			ImageList.TransparentColor = Color.Magenta;
			Bitmap bmp = Resources.preferences;
			// AddStrip slices the bitmap left to right into 16x16 images, for example a 64x16
			// strip gives four images; a strip whose width is not a multiple of 16 or whose height
			// is not 16 makes it throw ArgumentException.
			ImageList.Images.AddStrip(bmp);
		}
	}

	/// <summary>
	/// Settings shared by the display manager: toolbar and legend flags, colors, fonts and the
	/// refresh interval, read and written under one section.
	/// </summary>
	[Serializable]
	public class PreferencesDisplayManager
	{
		private bool showToolbar;
		private bool showValuesInLegend;
		private Color backgroundColor;
		private Color axisColor;
		private Font axisFont;
		private Font legendFont;
		private Color legendBackgroundColor;
		private TimeSpan timerInterval;
		/// <summary>
		/// Store section for every read and write; it is set only by the constructor or the
		/// protected Section property.
		/// </summary>
		private string section;

		public PreferencesDisplayManager(string section)
		{
			this.section = section;
		}

		public bool ShowToolbar
		{
			get { return this.showToolbar; }
			set { this.showToolbar = value; }
		}
		public bool ShowValuesInLegend
		{
			get { return this.showValuesInLegend; }
			set { this.showValuesInLegend = value; }
		}

		/// <summary>
		/// XmlSerializer skips the Color itself; the paired string property below carries it in
		/// XML.
		/// </summary>
		[XmlIgnore]
		public Color BackgroundColor
		{
			get { return this.backgroundColor; }
			set { this.backgroundColor = value; }
		}

		/// <summary>
		/// Round-trips the color as an HTML string: known colors become their names, others
		/// "#RRGGBB". Any alpha component is dropped on the way through ToHtml.
		/// </summary>
		[XmlElement("BackgroundColor"), Browsable(false)]
		public string BackgroundColorHtml
		{
			get { return ColorTranslator.ToHtml(this.backgroundColor); }
			set { this.backgroundColor = ColorTranslator.FromHtml(value); }
		}

		[XmlIgnore]
		public Color AxisColor
		{
			get { return this.axisColor; }
			set { this.axisColor = value; }
		}

		[XmlElement("AxisColor"), Browsable(false)]
		public string AxisColorHtml
		{
			get { return ColorTranslator.ToHtml(this.axisColor); }
			set { this.axisColor = ColorTranslator.FromHtml(value); }
		}

		public Font AxisFont
		{
			get { return this.axisFont; }
			set { this.axisFont = value; }
		}

		public Font LegendFont
		{
			get { return this.legendFont; }
			set { this.legendFont = value; }
		}

		[XmlIgnore]
		public Color LegendBackgroundColor
		{
			get { return this.legendBackgroundColor; }
			set { this.legendBackgroundColor = value; }
		}

		/// <summary>
		/// This element name is part of the XML format, so renaming it would stop previously
		/// written XML from filling LegendBackgroundColor.
		/// </summary>
		[XmlElement("LegebdBackgroundColor"), Browsable(false)]
		public string LegendBackgroundColorHtml
		{
			get { return ColorTranslator.ToHtml(this.legendBackgroundColor); }
			set { this.legendBackgroundColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Refresh interval for the manager; every value passes through the setter's rounding,
		/// including the one loaded from the store.
		/// </summary>
		public TimeSpan UpdateTime
		{
			get { return this.timerInterval; }
			set
			{
				// Truncates to whole milliseconds, rounds down to a multiple of 50 and enforces a
				// 50 ms floor: 120 ms becomes 100, 149 becomes 100, 30 becomes 0 and then 50, and
				// -70 becomes -50 and then 50.
				int ms = (int)value.TotalMilliseconds;
				this.timerInterval = TimeSpan.FromMilliseconds(Math.Max(50, (ms / 50) * 50));
			}
		}

		/// <summary>
		/// Returns whatever CloneHelper.Clone produces, cast back; the cast throws if it returns a
		/// different type.
		/// </summary>
		public PreferencesDisplayManager Clone()
		{
			return (PreferencesDisplayManager)CloneHelper.Clone(this);
		}


		protected string Section
		{
			get { return this.section; }
			set { this.section = value; }
		}

		/// <summary>
		/// Stored values win over the defaults given here; writes go through the properties, so
		/// UpdateTime is rounded on load.
		/// </summary>
		public void LoadFromRegistry()
		{
			this.ShowToolbar = Profiler.ReadProfileBool(this.section, "ShowToolbar", true);
			this.ShowValuesInLegend = Profiler.ReadProfileBool(this.section, "ShowValuesInLegend", true);
			this.BackgroundColor = Profiler.ReadProfileColor(this.section, "BackgroundColor", SystemColors.Control);
			this.AxisColor = Profiler.ReadProfileColor(this.section, "AxisColor", Color.Black);
			// The same Font instance is the default for both AxisFont and LegendFont, so when
			// neither is stored both properties hold one shared object.
			Font defFont = new Font("Arial", 8.0f);
			this.AxisFont = Profiler.ReadProfileFont(this.section, "AxisFont", defFont);
			this.LegendFont = Profiler.ReadProfileFont(this.section, "LegendFont", defFont);
			this.LegendBackgroundColor = Profiler.ReadProfileColor(this.section, "LegendBackgroundColor", Color.White);
			// A stored 175 loads as 150 through the UpdateTime setter; with nothing stored the
			// default 100 is kept.
			this.UpdateTime = TimeSpan.FromMilliseconds(Profiler.ReadProfileInt(this.section, "UpdateTime", 100));
		}
		public void SaveToRegistry()
		{
			Profiler.WriteProfileBool(this.section, "ShowToolbar", this.ShowToolbar);
			Profiler.WriteProfileBool(this.section, "ShowValuesInLegend", this.ShowValuesInLegend);
			Profiler.WriteProfileColor(this.section, "BackgroundColor", this.BackgroundColor);
			Profiler.WriteProfileColor(this.section, "AxisColor", this.AxisColor);
			Profiler.WriteProfileFont(this.section, "AxisFont", this.AxisFont);
			Profiler.WriteProfileFont(this.section, "LegendFont", this.LegendFont);
			Profiler.WriteProfileColor(this.section, "LegendBackgroundColor", this.LegendBackgroundColor);
			// Saved in whole milliseconds, always a multiple of 50 of at least 50 because of the
			// setter.
			Profiler.WriteProfileInt(this.section, "UpdateTime", (int)this.UpdateTime.TotalMilliseconds);
		}
	}

	/// <summary>
	/// Base preferences common to every display control: legend and statistics flags with their
	/// channel indexes, border and min/max flags, and the background and three level colors.
	/// Subclasses extend LoadFromRegistry and SaveToRegistry and call the base versions first.
	/// </summary>
	[Serializable]
    [System.ComponentModel.TypeConverter(typeof(PreferencesDisplayControlTypeConverter))]
    public class PreferencesDisplayControl
    {       
		private bool showLegend;
		/// <summary>
		/// Unsigned in code but stored as int: the casts in LoadFromRegistry and SaveToRegistry
		/// round-trip it bit for bit in an unchecked context, so 3000000000 is stored as
		/// -1294967296 and read back as 3000000000.
		/// </summary>
		private UInt32 channelIndexLegend;
		private bool showStats;
		private UInt32 channelIndexStats;
		private bool showInnerBorder;
		private bool showMinimum;
		private bool showMaximum;
		private Color backgroundColor;
		private Color normalColor;
		private Color warningColor;
		private Color dangerColor;
		private string section;
		public PreferencesDisplayControl(string section) { this.section = section; }
        /// <summary>
        /// Public parameterless constructor needed by XmlSerializer; it leaves Section null, so
        /// Section must be set before loading or saving.
        /// </summary>
        public PreferencesDisplayControl() {}

        
        public bool ShowInnerBorder
		{
			get { return this.showInnerBorder; }
			set { this.showInnerBorder = value; }
		}
		public bool ShowMinimum
		{
			get { return this.showMinimum; }
			set { this.showMinimum = value; }
		}
		public bool ShowMaximum
		{
			get { return this.showMaximum; }
			set { this.showMaximum = value; }
		}
		public bool ShowStats
		{
			get { return this.showStats; }
			set { this.showStats = value; }
		}
        [XmlIgnore]
		public Color BackgroundColor
		{
			get { return this.backgroundColor; }
			set { this.backgroundColor = value; }
		}
        /// <summary>
        /// HTML form of BackgroundColor used for XML; the same pattern repeats for the normal,
        /// warning and danger colors below.
        /// </summary>
        [XmlElement("BackgroundColor"), Browsable(false)]
		public string BackgroundColorHtml
		{
			get { return ColorTranslator.ToHtml(this.backgroundColor); }
            set { this.backgroundColor = ColorTranslator.FromHtml(value); }
		}

        [XmlIgnore]
		public Color NormalColor
		{
			get { return this.normalColor; }
			set { this.normalColor = value; }
		}

        [XmlElement("NormalColor"), Browsable(false)]
		public string NormalColorHtml
		{
			get { return ColorTranslator.ToHtml(this.normalColor); }
            set { this.normalColor = ColorTranslator.FromHtml(value); }
		}
        [XmlIgnore]
		public Color WarningColor
		{
			get { return this.warningColor; }
			set { this.warningColor = value; }
		}

        [XmlElement("WarningColor"),Browsable(false)]
		public string WarningColorHtml
		{
			get { return ColorTranslator.ToHtml(this.warningColor); }
            set { this.warningColor = ColorTranslator.FromHtml(value); }
		}

        [XmlIgnore]
		public Color DangerColor
		{
			get { return this.dangerColor; }
			set { this.dangerColor = value; }
		}
        [XmlElement("DangerColor"), Browsable(false)]
		public string DangerColorHtml
		{
			get { return ColorTranslator.ToHtml(this.dangerColor); }
            set { this.dangerColor = ColorTranslator.FromHtml(value); }
		}

		public bool ShowLegend
		{
			get { return this.showLegend; }
			set { this.showLegend = value; }
		}
		public UInt32 ChannelIndexLegend
		{
			get { return this.channelIndexLegend; }
			set { this.channelIndexLegend = value; }
		}
		public UInt32 ChannelIndexStatistic
		{
			get { return this.channelIndexStats; }
			set { this.channelIndexStats = value; }
		}

        /// <summary>
        /// Uses "as", so a result of another type gives null instead of an exception; overrides in
        /// subclasses cast directly and throw instead.
        /// </summary>
        public virtual PreferencesDisplayControl Clone()
		{
            return CloneHelper.Clone(this) as PreferencesDisplayControl;
		}

        [Browsable(false)]
		public string Section
		{
			get { return this.section; }
			set { this.section = value; }
		}

		/// <summary>
		/// Assigns the fields directly, bypassing the property setters; the defaults apply when
		/// nothing is stored under this section.
		/// </summary>
		public virtual void LoadFromRegistry()
		{
			this.showLegend = Profiler.ReadProfileBool(this.section, "ShowLegend", true);
			this.channelIndexLegend = (UInt32)Profiler.ReadProfileInt(this.section, "ChannelIndexLegend", 1);
			this.showStats = Profiler.ReadProfileBool(this.section, "ShowStats", false);
			this.channelIndexStats = (UInt32)Profiler.ReadProfileInt(this.section, "ChannelIndexStats", 1);
			this.showMinimum = Profiler.ReadProfileBool(this.section, "ShowMinimum", false);
			this.showMaximum = Profiler.ReadProfileBool(this.section, "ShowMaximum", false);
			this.showInnerBorder = Profiler.ReadProfileBool(this.section, "ShowInnerBorder", true);
			this.backgroundColor = Profiler.ReadProfileColor(this.section, "BackgroundColor", Color.White);
			this.normalColor = Profiler.ReadProfileColor(this.section, "NormalColor", Color.Green);
			this.warningColor = Profiler.ReadProfileColor(this.section, "WarningColor", Color.Yellow);
			this.dangerColor = Profiler.ReadProfileColor(this.section, "DangerColor", Color.Red);            
		}
		/// <summary>
		/// Writes the same value names that LoadFromRegistry reads; the order of writes does not
		/// matter because each value is stored by name.
		/// </summary>
		public virtual void SaveToRegistry()
		{
			Profiler.WriteProfileColor(this.section, "BackgroundColor", this.backgroundColor);
			Profiler.WriteProfileColor(this.section, "NormalColor", this.normalColor);
			Profiler.WriteProfileColor(this.section, "WarningColor", this.warningColor);
			Profiler.WriteProfileColor(this.section, "DangerColor", this.dangerColor);
			Profiler.WriteProfileBool(this.section, "ShowLegend", this.showLegend);
			Profiler.WriteProfileInt(this.section, "ChannelIndexLegend", (int)this.channelIndexLegend);
			Profiler.WriteProfileBool(this.section, "ShowStats", this.showStats);
			Profiler.WriteProfileInt(this.section, "ChannelIndexStats", (int)this.channelIndexStats);
			Profiler.WriteProfileBool(this.section, "ShowMinimum", this.showMinimum);
			Profiler.WriteProfileBool(this.section, "ShowMaximum", this.showMaximum);
			Profiler.WriteProfileBool(this.section, "ShowInnerBorder", this.showInnerBorder);
		}
    } 

	/// <summary>
	/// PDF viewer preferences: source folder, subfolder flag, rotation, start page, zoom and
	/// visibility of toolbar, status bar and bookmarks.
	/// </summary>
	[Serializable]
	public class PreferencesDisplayControlPdfViewer : PreferencesDisplayControl
	{
		private string directory;
		private bool includeSubdirectories;
		private Int16 rotate;
		private int goToPage;
		private int zoomLevel;
		private bool showToolbar;
		private bool showStatusbar;
		private bool showBookmarks;

		public override PreferencesDisplayControl Clone()
		{
			return (PreferencesDisplayControlPdfViewer)CloneHelper.Clone(this);
		}

		public PreferencesDisplayControlPdfViewer() {}
		public string Directory
		{
			get { return this.directory; }
			set { this.directory = value; }
		}
		public bool IncludeSubdirectories
		{
			get { return this.includeSubdirectories; }
			set { this.includeSubdirectories = value; }
		}
		public Int16 Rotate
		{
			get { return this.rotate; }
			set { this.rotate = value; }
		}
		public int GoToPage
		{
			get { return this.goToPage; }
			set { this.goToPage = value; }
		}
		public int ZoomLevel
		{
			get { return this.zoomLevel; }
			set { this.zoomLevel = value; }
		}
		public bool ShowToolbar
		{
			get { return this.showToolbar; }
			set { this.showToolbar = value; }
		}
		public bool ShowStatusbar
		{
			get { return this.showStatusbar; }
			set { this.showStatusbar = value; }
		}
		public bool ShowBookmarks
		{
			get { return this.showBookmarks; }
			set { this.showBookmarks = value; }
		}

		public override void LoadFromRegistry()
		{
			base.LoadFromRegistry();
			// With nothing stored, the folder defaults to the user's Personal folder.
			this.directory = Profiler.ReadProfileString(Section, "Directory", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
			this.includeSubdirectories = Profiler.ReadProfileBool(Section, "IncludeSubdirectories", true);
			// Stored as int and narrowed to Int16, so only the low 16 bits of a stored value are
			// kept.
			this.rotate = (Int16)Profiler.ReadProfileInt(Section, "Rotate", 0);
			this.goToPage = Profiler.ReadProfileInt(Section, "GoToPage", 0);
			this.zoomLevel = Profiler.ReadProfileInt(Section, "ZoomLevel", 100);
			this.showToolbar = Profiler.ReadProfileBool(Section, "ShowToolbar", true);
			this.showStatusbar = Profiler.ReadProfileBool(Section, "ShowStatusbar", true);
			this.showBookmarks = Profiler.ReadProfileBool(Section, "ShowBookmarks", false);
		}
		public override void SaveToRegistry()
		{
			base.SaveToRegistry();
			Profiler.WriteProfileString(Section, "Directory", this.directory);
			Profiler.WriteProfileBool(Section, "IncludeSubdirectories", this.includeSubdirectories);
			Profiler.WriteProfileInt(Section, "Rotate", this.rotate);
			Profiler.WriteProfileInt(Section, "GoToPage", this.goToPage);
			Profiler.WriteProfileInt(Section, "ZoomLevel", this.zoomLevel);
			Profiler.WriteProfileBool(Section, "ShowToolbar", this.showToolbar);
			Profiler.WriteProfileBool(Section, "ShowStatusbar", this.showStatusbar);
			Profiler.WriteProfileBool(Section, "ShowBookmarks", this.showBookmarks);
		}

		public PreferencesDisplayControlPdfViewer(string section)
			: base(section)
		{ }
	}

	/// <summary>
	/// Image viewer preferences: an image folder, a single static image, and a table of cases
	/// mapping float keys to strings together with a mode number.
	/// </summary>
	[Serializable]
	public class PreferencesDisplayControlImageViewer : PreferencesDisplayControl
	{
		public enum RangeMode { Value = 0, Percent = 1 }

		private string directory;

		public override PreferencesDisplayControl Clone()
		{
			return (PreferencesDisplayControlImageViewer)CloneHelper.Clone(this);
		}

        /// <summary>
        /// Never null: the Cases setter and the CasesData setter both replace null with an empty
        /// dictionary.
        /// </summary>
        Dictionary<float, string> cases = new Dictionary<float, string>();

		public PreferencesDisplayControlImageViewer() { }

		public bool UseDirectory
		{
			// Checks the file system on every read, so the result can change while the object is
			// unchanged; null, empty or missing folders all give false.
			get { return (directory != null) && (directory.Length > 0) && System.IO.Directory.Exists(directory); }
		}

        public bool UseStaticImage
        {
            // True for any non-empty string; the file itself is not checked.
            get { return (staticImage != null) && (staticImage.Length > 0); }
        }

		public string Directory
		{
			get { return this.directory; }
			set { this.directory = value; }
		}
        string staticImage;
        public string StaticImage
        {
            get { return this.staticImage; }
            set { this.staticImage = value; }
        }
		/// <summary>
		/// Kept out of XML because XmlSerializer cannot serialize a Dictionary; CasesData carries
		/// the same content as text.
		/// </summary>
		[NotifyParentProperty(true)]
		[XmlIgnore]
		public Dictionary<float, string> Cases
		{
			get { return this.cases; }
			set 
            { 
                this.cases = value;
                // A null or empty table is replaced with a new empty dictionary and resets
                // CasesValueMode to 1, so assigning an empty table also changes the mode.
                if ((cases == null) || (cases.Count == 0))
                {
                    cases = new Dictionary<float, string>();
                    casesValueMode = 1;
                }
            }
		}

		/// <summary>
		/// Text form of Cases: one "key\tvalue\n" line per entry, for example {0.5: "a.png"} gives
		/// "0.5\ta.png\n". Both directions use the current culture, so text written under one
		/// decimal separator may not parse under another.
		/// </summary>
		[XmlElement("Cases"), Browsable(false)]
		public string CasesData
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				// Entry order follows the dictionary's enumeration order, which the parser does
				// not rely on.
				foreach (float key in cases.Keys)
				{
					var value = key;
					builder.Append(value + "\t" + cases[value] + "\n");
				}
				return builder.ToString();
			}
			set
			{
				cases = new Dictionary<float, string>();
				if ((value != null) && (value.Length > 0))
				{
                    // Empty lines are dropped, so a trailing newline or blank lines do not create
                    // entries.
                    string[] keyValues = value.Split(new[]{"\n"},StringSplitOptions.RemoveEmptyEntries);
					foreach (var keyValue in keyValues)
					{
                        var kvArray = keyValue.Split(new[] { "\t" }, StringSplitOptions.None);
						// A line is kept only when it splits into exactly two parts with a
						// non-blank key; a value that contains a tab yields three parts and the
						// line is skipped.
						if ((kvArray.Length == 2) && (kvArray[0].Trim().Length > 0))
						{
							float kvKey = 0;
							// Lines whose key does not parse as a float are skipped silently.
							if (float.TryParse(kvArray[0], out kvKey))
							{
								var kvValue = kvArray[1];
								// Two lines whose keys parse to the same float, such as "1" and
								// "1.0", make Add throw ArgumentException.
								cases.Add(kvKey, kvValue);
							}
						}
					}
				}
				// Passing through the Cases setter applies its empty-table rule, so text with no
				// valid lines leaves an empty table and CasesValueMode set to 1.
				Cases = cases;
			}
		}
		int casesValueMode;
		[NotifyParentProperty(true)]
		public int CasesValueMode
		{
			get { return this.casesValueMode; }
			set { this.casesValueMode = value; }
		}

		/// <summary>
		/// CasesValueMode must be read before CasesData: when the stored cases are empty, the Cases
		/// setter resets the mode to 1, overriding the stored mode; the reverse order would let the
		/// stored mode win.
		/// </summary>
		public override void LoadFromRegistry()
		{
			base.LoadFromRegistry();
            this.directory = Profiler.ReadProfileString(Section, "Directory", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
            this.casesValueMode = Profiler.ReadProfileInt(Section, "CasesValueMode", 1);
			this.CasesData = Profiler.ReadProfileString(Section, "Cases", string.Empty);
            this.staticImage = Profiler.ReadProfileString(Section, "Image", string.Empty);
		}
		public override void SaveToRegistry()
		{
			base.SaveToRegistry();
			Profiler.WriteProfileString(Section, "Directory", this.directory);
			Profiler.WriteProfileInt(Section, "CasesValueMode", this.casesValueMode);
			// Saves the cases through the text form, which assumes no key or value contains a tab
			// or newline.
			Profiler.WriteProfileString(Section, "Cases", this.CasesData);
            Profiler.WriteProfileString(Section, "Image", this.staticImage);
		}

		public PreferencesDisplayControlImageViewer(string section)
			: base(section)
		{ }
	}

	/// <summary>
	/// Oscilloscope preferences add the horizontal and vertical grid steps to the base settings.
	/// </summary>
	[Serializable]
	public class PreferencesDisplayControlOscilloscope : PreferencesDisplayControl
	{
		private int gridStepX;
		private int gridStepY;

		public override PreferencesDisplayControl Clone()
		{
			return (PreferencesDisplayControlOscilloscope)CloneHelper.Clone(this);
		}
		public PreferencesDisplayControlOscilloscope() {}

		public int GridStepX
		{
			get { return this.gridStepX; }
			set { this.gridStepX = value; }
		}
		public int GridStepY
		{
			get { return this.gridStepY; }
			set { this.gridStepY = value; }
		}

		public override void LoadFromRegistry()
		{
			base.LoadFromRegistry();
			// With nothing stored, the grid steps default to 20 and 25.
			this.gridStepX = Profiler.ReadProfileInt(Section, "GridStepX", 20);
			this.gridStepY = Profiler.ReadProfileInt(Section, "GridStepY", 25);
		}
		public override void SaveToRegistry()
		{
			base.SaveToRegistry();
			Profiler.WriteProfileInt(Section, "GridStepX", this.gridStepX);
			Profiler.WriteProfileInt(Section, "GridStepY", this.gridStepY);
		}

		public PreferencesDisplayControlOscilloscope(string section)
			: base(section)
		{ }
	}
}
