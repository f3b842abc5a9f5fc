/*
 * Holds the IO configuration of a server as a tree: CIoConfig owns modules and groups, and modules
 * own signals either directly or through connectors. Every constructor that takes arrays replaces
 * null with an empty array, so the tree can be walked without null checks. Signals are reached
 * through CModule.Signals, which joins the analog and digital signals into a new array on each
 * read, and Search and GetMinimumTimebase walk that path over every module. CStructuredModule
 * fills its base class's signal arrays from its connectors. Tree image indices come from
 * SignalTreeImages and match the shared SignalTreeImageList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.IoConfiguration
{
    /// <summary>
    /// Which nodes a signal tree shows.
    /// </summary>
    [Flags]
    public enum SignalTreeMode
    {
        Signals = 1,
        Modules = 2,
        Groups = 4,
        /// <summary>
        /// The values are distinct bits, so modes combine with |. All is 1 | 2 | 4 = 7, and a test
        /// such as (mode &amp; Modules) != 0 checks for one kind.
        /// </summary>
        All = Signals | Modules | Groups
    }

    /// <summary>
    /// The IO configuration of a server: its modules with their signals, the user groups and the
    /// technostring configuration. Missing parts are replaced by empty ones.
    /// </summary>
    [Serializable]
    public class CIoConfig
    {
        /// <summary>
        /// These fields are not null after construction. The properties hand out these same arrays,
        /// so a change to an element is seen by every holder of this configuration.
        /// </summary>
        private CModule[] modules;
        private CGroup[] groups;
        private CGlobalTechnostringConfig technoConfig;

        public CIoConfig(CModule[] modules, CGroup[] groups, CGlobalTechnostringConfig technoConfig)
        {
            this.modules = modules ?? new CModule[0];
            this.groups = groups ?? new CGroup[0];
            this.technoConfig = technoConfig ?? new CGlobalTechnostringConfig();
        }

        public CModule[] Modules
        {
            get { return modules; }
        }

        public CGroup[] Groups
        {
            get { return groups; }
        }

        public CGlobalTechnostringConfig TechnoConfig
        {
            get { return technoConfig; }
        }

        /// <summary>
        /// The signal with this id in any module, or null.
        /// </summary>
        public CSignal Search(SignalId id)
        {
            // Scans modules in order and, within each, analog signals before digital ones,
            // returning the first signal whose id is equal. A duplicate id in a later module is
            // never found, and each read of Signals allocates a new array.
            foreach (CModule module in modules)
                foreach (CSignal signal in module.Signals)
                    if (signal.Id == id)
                        return signal;
            return null;
        }

        /// <summary>
        /// The smallest timebase of the valid signals, or 0 when there is none.
        /// </summary>
        public int GetMinimumTimebase()
        {
            // 0 means nothing has been found yet, and it is also the result when no signal
            // qualifies. Invalid signals and timebases of 0 or below are skipped. For example,
            // valid timebases 1000, 0 and 250 together with an invalid 100 give 250.
            int min = 0;
            foreach (CModule module in modules)
                foreach (CSignal signal in module.Signals)
                    if (signal.Valid && signal.Timebase > 0 && (min == 0 || signal.Timebase < min))
                        min = signal.Timebase;
            return min;
        }
    }

    /// <summary>
    /// A module with analog and digital signal arrays. The fields are protected so
    /// CStructuredModule can replace them after this constructor has run.
    /// </summary>
    [Serializable]
    public class CModule
    {
        private string name;
        private int moduleNr;
        private int imageIndex;
        private int type;
        protected CSignal[] analog;
        protected CSignal[] digital;

        public CModule(string name, int moduleNr, int type, int imageIndex, CSignal[] analog, CSignal[] digital)
        {
            this.name = name;
            this.moduleNr = moduleNr;
            this.type = type;
            this.imageIndex = imageIndex;
            this.analog = analog ?? new CSignal[0];
            this.digital = digital ?? new CSignal[0];
        }

        public string Name
        {
            get { return name; }
        }

        public int ModuleNr
        {
            get { return moduleNr; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
        }

        public CSignal[] Analog
        {
            get { return analog; }
        }

        public CSignal[] Digital
        {
            get { return digital; }
        }

        /// <summary>
        /// Analog signals first, then digital ones.
        /// </summary>
        public virtual CSignal[] Signals
        {
            // Copies into a fresh array on every read, so changing the result leaves the module's
            // arrays alone, although the CSignal objects are shared. With 3 analog and 2 digital
            // signals the result has 5 entries, with the digital ones at indices 3 and 4.
            get
            {
                CSignal[] all = new CSignal[analog.Length + digital.Length];
                analog.CopyTo(all, 0);
                digital.CopyTo(all, analog.Length);
                return all;
            }
        }
    }

    /// <summary>
    /// A module whose signals are organised in connectors.
    /// </summary>
    [Serializable]
    public class CStructuredModule : CModule
    {
        private CConnector[] connectors;

        public CStructuredModule(string name, int moduleNr, int type, int imageIndex, CConnector[] connectors)
            : base(name, moduleNr, type, imageIndex, null, null)
        {
            this.connectors = connectors ?? new CConnector[0];
            // The base constructor received null arrays and set them to empty ones. This loop then
            // splits every connector signal by its Digital flag, keeping connector order within
            // each kind, and replaces both arrays. A signal listed in two connectors appears
            // twice.
            System.Collections.Generic.List<CSignal> a = new System.Collections.Generic.List<CSignal>();
            System.Collections.Generic.List<CSignal> d = new System.Collections.Generic.List<CSignal>();
            foreach (CConnector connector in this.connectors)
                foreach (CSignal signal in connector.Signals)
                    (signal.Digital ? d : a).Add(signal);
            analog = a.ToArray();
            digital = d.ToArray();
        }

        public CConnector[] Connectors
        {
            get { return connectors; }
        }
    }

    [Serializable]
    public class CConnector
    {
        private SignalId baseId;
        private string name;
        private int imageIndex;
        private CSignal[] signals;

        public CConnector(SignalId baseId, string name, int imageIndex, CSignal[] signals)
        {
            this.baseId = baseId;
            this.name = name;
            this.imageIndex = imageIndex;
            this.signals = signals ?? new CSignal[0];
        }

        public SignalId BaseId
        {
            get { return baseId; }
        }

        public string Name
        {
            get { return name; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
        }

        public CSignal[] Signals
        {
            get { return signals; }
        }
    }

    /// <summary>
    /// A user-defined group of signals.
    /// </summary>
    [Serializable]
    public class CGroup
    {
        private string name;
        private bool custom;
        private CSignal[] signals;

        public CGroup(string name, bool custom, CSignal[] signals)
        {
            this.name = name;
            this.custom = custom;
            this.signals = signals ?? new CSignal[0];
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Every group shows the same image, whatever its signals or custom flag.
        /// </summary>
        public int ImageIndex
        {
            get { return (int)SignalTreeImages.Group; }
        }

        public CSignal[] Signals
        {
            get { return signals; }
        }
    }

    /// <summary>
    /// All values are fixed at construction and only read afterwards. Null comments become
    /// String.Empty, while a null name or unit stays null.
    /// </summary>
    [Serializable]
    public class CSignal
    {
        private SignalId id;
        private string name;
        private string unit;
        private bool digital;
        private int timebase;
        private bool valid;
        private bool tempDisabled;
        private string comment1;
        private string comment2;

        public CSignal(SignalId id, string name, string unit, bool digital, int timebase, bool valid, bool tempDisabled, string comment1, string comment2)
        {
            this.id = id;
            this.name = name;
            this.unit = unit;
            this.digital = digital;
            this.timebase = timebase;
            this.valid = valid;
            this.tempDisabled = tempDisabled;
            this.comment1 = comment1 ?? String.Empty;
            this.comment2 = comment2 ?? String.Empty;
        }

        public SignalId Id { get { return id; } }
        public string Name { get { return name; } }
        public string Unit { get { return unit; } }
        public bool Digital { get { return digital; } }
        /// <summary>Sample period in microseconds.</summary>
        public int Timebase { get { return timebase; } }
        public bool Valid { get { return valid; } }
        public bool TempDisabled { get { return tempDisabled; } }
        public string Comment1 { get { return comment1; } }
        public string Comment2 { get { return comment2; } }

        public virtual int ImageIndex
        {
            get
            {
                // Validity is tested first, so an invalid digital signal shows the error image,
                // not the digital one.
                if (!valid)
                    return (int)SignalTreeImages.Error;
                return (int)(digital ? SignalTreeImages.Digital : SignalTreeImages.Analog);
            }
        }
    }

    /// <summary>
    /// The shared image list of the signal trees, indexed by SignalTreeImages. Each image is a
    /// plain 16x16 placeholder: a coloured square per kind of node.
    /// </summary>
    public static class SignalTreeImageList
    {
        /// <summary>
        /// Created on the first read of List and then returned as the same instance to every
        /// caller.
        /// </summary>
        private static ImageList list;

        public static ImageList List
        {
            get
            {
                if (list == null)
                {
                    ImageList l = new ImageList();
                    l.ColorDepth = ColorDepth.Depth32Bit;
                    l.ImageSize = new Size(16, 16);
                    // Adds one image for each index from 0 up to and including the value of
                    // SignalTreeImages.Module, in order, so image i sits at index i.
                    for (int i = 0; i <= (int)SignalTreeImages.Module; i++)
                    {
                        Bitmap bmp = new Bitmap(16, 16);
                        using (Graphics g = Graphics.FromImage(bmp))
                        using (Brush b = new SolidBrush(Color.FromArgb(255, (i * 97) % 200 + 40, (i * 57) % 200 + 40, (i * 31) % 200 + 40)))
                            g.FillRectangle(b, 2, 2, 12, 12);
                        l.Images.Add(bmp);
                    }
                    list = l;
                }
                return list;
            }
        }
    }
}
