/*
 * Tests exercise the display-control plugin through the same handlers the client window reaches:
 * toolbox double click, drag and drop, context menu items and the properties form's Apply. Private
 * members are reached by reflection through Field and Call. A FakeHost provides the data,
 * installed either through LayoutTests.NewView or directly with GraphManViewPlugin.SetHost. Most
 * tests set FakeHost.Value, advance the widget's time, and then read a private child control to
 * see what is shown. The last tests count the ids in FakeHost.References to check that closing a
 * view or disposing a ChannelRef gives back exactly the references it took.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Greatis.FormDesigner;
using qualelia.Client.DisplayControls;
using qualelia.Client.View;
using Xunit;

namespace DisplayControls.Tests
{
    /// <summary>The view's jobs, through the handlers that the client's window reaches.</summary>
    public class WidgetTests
    {
        /// <summary>
        /// Covers public and non-public, instance and static members, so both helpers find anything
        /// a type declares.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static object Field(object o, string name)
        {
            Type t = o.GetType();
            // GetField does not return private fields declared in a base class, so the lookup
            // walks up until some type declares the name.
            while (t.GetField(name, Any) == null)
                t = t.BaseType;
            return t.GetField(name, Any).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            // Starts at the runtime type and walks up. The first method GetMethods returns with
            // the right name and parameter count is invoked, without checking argument types.
            for (Type t = o.GetType(); ; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Any))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(o, args);
        }

        /// <summary>A view holding one value label bound to [0:1], in design mode or running.</summary>
        static DisplayControlManager LabelView(FakeHost host, bool design, out ValueLabel label)
        {
            // NewView builds the view on the given host.
            DisplayControlManager view = (DisplayControlManager)LayoutTests.NewView(host);
            // The layout holds one ValueLabel at (16, 16), 200×90, with channel 1 bound to [0:1],
            // autoscale off and a fixed maximum of 50.
            LayoutTests.Load(view, "<ControlData Version=\"1\" ToolboxLocation_X=\"-1\" ToolboxLocation_Y=\"-1\"><ValueLabel Type=\"" + typeof(ValueLabel) +
                "\"><Location X=\"16\" Y=\"16\" /><Size Width=\"200\" Height=\"90\" /><Channel Number=\"1\" Autoscale=\"False\" Signal=\"[0:1]\" FixedMaximum=\"50\" /></ValueLabel></ControlData>");
            // OnDesign is called only when the designer's Active state differs from the wanted
            // one, and the call flips it.
            if (((Designer)Field(view, "designer")).Active != design)
                Call(view, "OnDesign", view, EventArgs.Empty);
            // The label is the only control on panel1, so it is at index 0.
            label = (ValueLabel)((Control)Field(view, "panel1")).Controls[0];
            return view;
        }

        /// <summary>An image viewer on [0:0], scaled 0..10, showing the pictures of dir; the host gives value.</summary>
        static ImageViewer DirectoryImageViewer(string dir, float value)
        {
            // Each call installs a fresh FakeHost with the given value as the plugin's host.
            new GraphManViewPlugin().SetHost(new FakeHost { Value = value });
            ImageViewer viewer = new ImageViewer();
            viewer.SetValueChannel(1, new ChannelRef("[0:0]"));
            // With autoscale off and a maximum of 10, the host's value is read on a fixed 0..10
            // scale.
            viewer.GetChannelData(1).AutoScale = false;
            viewer.SetMaximum(1, 10);
            ((PreferencesDisplayControlImageViewer)viewer.Configuration).Directory = dir;
            // The folder takes effect only once the configuration is applied.
            viewer.ApplyConfig(viewer.Configuration);
            return viewer;
        }

        static void Drop(Control target, Point at, object data, int keys)
        {
            // DragEventArgs carries screen coordinates, so the target-relative point is converted
            // first.
            at = target.PointToScreen(at);
            // The data is stored under the object's full type name and handed to OnDragDrop
            // directly, without a real drag.
            Call(target, "OnDragDrop", new DragEventArgs(new DataObject(data.GetType().FullName, data), keys, at.X, at.Y, DragDropEffects.All, DragDropEffects.Copy));
        }

        [Fact]
        public void ToolboxCreatesWidgetsByDoubleClickAndDrop()
        {
            DisplayControlManager view = (DisplayControlManager)LayoutTests.NewView(new FakeHost());
            Control panel = (Control)Field(view, "panel1");
            ListBox list = (ListBox)((Control)Field(Field(view, "tbox"), "toolboxControl1")).Controls[0];
            // the PDF viewer hosts a COM control, which Mono can't create
            List<ToolboxItem> items = list.Items.Cast<ToolboxItem>().Where(i => !i.TypeName.EndsWith(".PdfViewer")).ToList();
            // Each remaining toolbox item is double-clicked once, and each should add one control
            // of its type to the panel.
            foreach (ToolboxItem item in items)
            {
                list.SelectedItem = item;
                Call(list, "OnDoubleClick", EventArgs.Empty);
            }
            Assert.True(items.Count >= 9);
            // Both lists are sorted, so the check ignores the order in which the controls were
            // added.
            Assert.Equal(items.Select(i => i.TypeName).OrderBy(t => t), panel.Controls.Cast<Control>().Select(c => c.GetType().FullName).OrderBy(t => t));

            // a dropped item lands where it is dropped, on the designer's grid
            Drop(panel, new Point(205, 101), items[0], 0);
            // Dropped at (205, 101), the control is expected at (200, 96), on the designer's grid.
            Assert.Equal(new Point(200, 96), panel.Controls[0].Location);
            view.Dispose();
        }

        [Fact]
        public void ChannelDropBindsSlotByModifierKeys()
        {
            ValueLabel label;
            // Each drop lands inside the label, at (label.Left + 20, label.Top + 40) in panel
            // coordinates.
            DisplayControlManager view = LabelView(new FakeHost(), false, out label);
            // key state 8 is Ctrl (minimum), 4 is Shift (maximum), none binds the value
            foreach (KeyValuePair<int, string> drop in new Dictionary<int, string> { { 8, "[0:7]" }, { 4, "[0:8]" }, { 0, "[0:9]" } })
                Drop((Control)Field(view, "panel1"), new Point(label.Left + 20, label.Top + 40), new ChannelDragObject(drop.Value), drop.Key);
            // Each modifier binds its own slot, and later drops do not overwrite earlier ones.
            Assert.Equal(new[] { "[0:7]", "[0:8]", "[0:9]" }, new[] { label.GetMinimumChannel(1).Id, label.GetMaximumChannel(1).Id, label.GetValueChannel(1).Id });
            view.Dispose();
        }

        [Fact]
        public void SupportedTreeNodeDragYieldsItsChannel()
        {
            new GraphManViewPlugin().SetHost(new FakeHost());
            // FakeHost reads a channel id from plain text, so a text payload counts as a tree
            // node's drag.
            DataObject data = new DataObject(DataFormats.Text, "[0:4]");
            Assert.True(GraphManDragObject.IsDragObjectSupported(data));
            GraphManDragObject drag = GraphManDragObject.ExtractDragObjectFromClipboard(data, false);
            Assert.NotNull(drag);
            Assert.Equal("[0:4]", ((ChannelRef)drag.DragObject).Id);
        }

        [Fact]
        public void RealtimeShowsTheNewestSample()
        {
            FakeHost host = new FakeHost();
            ValueLabel label;
            DisplayControlManager view = LabelView(host, false, out label);
            // The value is set after the view has loaded, and AdvanceTime then shows it in
            // realtime mode.
            host.Value = 12.5f;
            view.Realtime = true;
            view.AdvanceTime(DateTime.Now);
            // The label formats with the current UI culture, so the expected text is built the
            // same way.
            Assert.Equal(12.5f.ToString(System.Globalization.CultureInfo.CurrentUICulture), ((Control)Field(label, "lbl")).Text);
            view.Dispose();
        }

        [Fact]
        public void StaticTextShowsOnlyOnALabelWithoutChannel()
        {
            // Stop keeps the bound label's last value
            FakeHost host = new FakeHost { Value = 12.5f };
            ValueLabel bound;
            DisplayControlManager view = LabelView(host, false, out bound);
            view.AdvanceTime(DateTime.Now);
            view.Realtime = false;
            Assert.Equal(12.5f.ToString(CultureInfo.CurrentUICulture), ((Control)Field(bound, "lbl")).Text);
            view.Dispose();

            // A label with no channel bound shows its configured static text.
            ValueLabel unbound = new ValueLabel();
            ((PreferencesDisplayControlValueLabel)unbound.Configuration).StaticText = "Pump";
            unbound.ApplyConfig(unbound.Configuration);
            Assert.Equal("Pump", ((Control)Field(unbound, "lbl")).Text);
            unbound.Dispose();
        }

        [Fact]
        public void ImageViewerTakesTheNumberFromTheFileNameAlone()
        {
            // a parent folder without digits, so only "img2" holds one
            string parent = Path.Combine(Path.GetTempPath(), string.Concat(Guid.NewGuid().ToString("N").Select(c => (char)('a' + Convert.ToInt32(c.ToString(), 16)))));
            // Only the folder "img2" holds a digit, so a number taken from the full path would
            // pick 2, while the file name gives the right one.
            string dir = Path.Combine(parent, "img2");
            Directory.CreateDirectory(dir);
            // 1.png is 1 pixel wide and 3.png is 3 pixels wide, so the width shows which file was
            // chosen.
            foreach (int n in new[] { 1, 3 })
                using (Bitmap b = new Bitmap(n, n))
                    b.Save(Path.Combine(dir, n + ".png"), ImageFormat.Png);
            // A value of 3 should select 3.png.
            ImageViewer viewer = DirectoryImageViewer(dir, 3f);
            // the time the view hands on: the newest sample's, End - Timebase
            viewer.AdvanceTime(new DateTime(99));
            Image shown = ((PictureBox)Field(viewer, "pictureBox")).Image;
            // A missing image counts as width 0, so the assertion fails with a number rather than
            // a NullReferenceException.
            Assert.Equal(3, shown == null ? 0 : shown.Width);
            viewer.Dispose();
            Directory.Delete(parent, true);
        }

        [Fact]
        public void ImageViewerDisposesThePictureItReplaces()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Bitmap b = new Bitmap(2, 2))
                b.Save(Path.Combine(dir, "2.png"), ImageFormat.Png);
            ImageViewer viewer = DirectoryImageViewer(dir, 2f);
            // The first advance loads 2.png; the second loads it again as a new Image that
            // replaces the first.
            viewer.AdvanceTime(new DateTime(99));
            Image first = ((PictureBox)Field(viewer, "pictureBox")).Image;
            viewer.AdvanceTime(new DateTime(99));
            // Width on a disposed GDI+ image throws ArgumentException, which shows the replaced
            // picture was disposed.
            Assert.Throws<ArgumentException>(() => first.Width);
            viewer.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ReadoutWithoutDataKeepsItsLimitColour()
        {
            // value 10 with warning 50 and danger 80 is normal; then the channel has no data (NaN)
            FakeHost host = new FakeHost { Value = 10f };
            new GraphManViewPlugin().SetHost(host);
            Matrix matrix = new Matrix();
            DigitalMeter meter = new DigitalMeter();
            // Both widgets get the same fixed limits and the same channel.
            foreach (BaseControl c in new BaseControl[] { matrix, meter })
            {
                c.GetChannelData(1).AutoScale = false;
                c.GetChannelData(1).FixedWarning = 50;
                c.GetChannelData(1).FixedDanger = 80;
                c.SetValueChannel(1, new ChannelRef("[0:0]"));
            }
            // NaN makes FakeHost return no data, so the second advance sees a channel without
            // data.
            foreach (float value in new[] { 10f, float.NaN })
            {
                host.Value = value;
                matrix.AdvanceTime(new DateTime(99));
                meter.AdvanceTime(new DateTime(99));
            }
            // After the no-data step, the colour must still be the normal one from the value 10.
            Assert.Equal(matrix.NormalColor, ((Control)Field(matrix, "matrix1")).ForeColor);
            Assert.Equal(meter.NormalColor, ((PerpetuumSoft.Widgets.DigitalLED)Field(meter, "digitalLED")).Digits.ActiveColor);
            matrix.Dispose();
            meter.Dispose();
        }

        [Fact]
        public void ContextMenuTogglesLegendParts()
        {
            ValueLabel label;
            DisplayControlManager view = LabelView(new FakeHost(), false, out label);
            // The starting states are saved because the handlers are expected to set the opposite
            // of what Checked reports.
            bool legend = label.Configuration.ShowLegend, stats = label.Configuration.ShowStats;
            // Tag carries the widget. Checked false means min/max is off, so this call must turn
            // both the minimum and the maximum on.
            Call(view, "OnShowMinMax", new ToolStripMenuItem { Tag = label, Checked = false }, EventArgs.Empty);
            Call(view, "OnShowStatistics", new ToolStripMenuItem { Tag = label, Checked = stats }, EventArgs.Empty);
            Call(view, "OnShowLegend", new ToolStripMenuItem { Tag = label, Checked = legend }, EventArgs.Empty);
            Assert.True(label.Configuration.ShowMinimum && label.Configuration.ShowMaximum);
            Assert.Equal(new[] { !stats, !legend }, new[] { label.Configuration.ShowStats, label.Configuration.ShowLegend });
            view.Dispose();
        }

        [Fact]
        public void FloatingWindowHidesAndShowsAgain()
        {
            ValueLabel label;
            // Design mode is needed so the designer's selection service can select the label.
            DisplayControlManager view = LabelView(new FakeHost(), true, out label);
            ((ISelectionService)((Designer)Field(view, "designer")).DesignerHost.GetService(typeof(ISelectionService))).SetSelectedComponents(new object[] { label });
            // OnShowExternal moves the selected label into a TopmostControl window.
            Call(view, "OnShowExternal", view, EventArgs.Empty);
            TopmostControl window = Assert.IsType<TopmostControl>(label.Parent);
            // The view's single context menu entry toggles that window: it starts shown, then is
            // hidden, then shown again.
            foreach (bool visible in new[] { true, false, true })
            {
                Assert.Equal(visible, window.Visible);
                view.ContextMenuEntries.Values.Single()(view, EventArgs.Empty);
            }
            view.Dispose();
            // Disposing the view also disposes the floating window.
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void PropertiesSignalPageRebindsTheChannelOnApply()
        {
            ValueLabel label;
            DisplayControlManager view = LabelView(new FakeHost(), false, out label);
            // PropertiesForm is not public, so it is created by reflection with nonPublic set to
            // true.
            Form form = (Form)Activator.CreateInstance(typeof(BaseControl).Assembly.GetType(typeof(BaseControl).Namespace + ".PropertiesForm"), true);
            // LoadDatasource fills the form's grids from the label's channels.
            Call(form, "LoadDatasource", label);
            object grid = Field(form.Controls.Find("DisplayControlPropertiesSignals", true)[0], "gridControl1");
            ((ChannelData)((BindingSource)((DevExpress.XtraGrid.GridControl)grid).DataSource)[0]).Signal = new ChannelRef("[0:5]");
            bool applied = false;
            form.GetType().GetEvent("Apply").AddEventHandler(form, new EventHandler(delegate { applied = true; }));
            // Apply must raise the form's Apply event and rebind channel 1 to the edited signal.
            Call(form, "btnApply_Click", form, EventArgs.Empty);
            Assert.True(applied);
            Assert.Equal("[0:5]", label.GetValueChannel(1).Id);
            form.Dispose();
            view.Dispose();
        }

        [Fact]
        public void CmkChartCompilesToAWidgetThatShowsItsChannel()
        {
            // the generated code references the view interfaces one folder above the plugin, as in the client
            string plugin = Path.GetDirectoryName(typeof(BaseControl).Assembly.Location), cmk = Path.Combine(plugin, "test.cmk");
            File.Copy(typeof(IView).Assembly.Location, Path.Combine(plugin, "..", "qualeliaViewInterfaces.dll"), true);
            // The parameters map the widget's Name to "Gauge" and channel 1's ValueField to
            // Pointer.Value.
            File.WriteAllText(cmk, "<Chart><Parameter ElementName=\"Control\" Name=\"Name\" PropertyName=\"Gauge\" /><Parameter ElementName=\"Channel_1\" Name=\"ValueField\" " +
                "PropertyName=\"Pointer.Value\" /><Instrument Name=\"Gauge\"><Scale Name=\"Range\" /><Slider Name=\"Pointer\" /></Instrument></Chart>");
            FakeHost host = new FakeHost();
            new GraphManViewPlugin().SetHost(host);
            MethodInfo generate = typeof(BaseControl).Assembly.GetType(typeof(BaseControl).Namespace + ".ControlGenerator").GetMethod("GenerateControls");
            // GenerateControls compiles the given files and returns the resulting types; exactly
            // one is expected here.
            Type type = ((Dictionary<string, Type>)generate.Invoke(null, new object[] { new[] { cmk } })).Values.Single();
            // The generated type's display name is the instrument name prefixed with "[D] ".
            Assert.Equal("[D] Gauge", ((DisplayNameAttribute)type.GetCustomAttributes(typeof(DisplayNameAttribute), false)[0]).DisplayName);

            BaseControlLoadable widget = (BaseControlLoadable)Activator.CreateInstance(type);
            widget.SetValueChannel(1, new ChannelRef("[0:0]"));
            widget.GetChannelData(1).AutoScale = false;
            // With a fixed maximum of 100, a value of 42 should put the pointer at exactly 42.
            widget.SetMaximum(1, 100);
            host.Value = 42f;
            widget.AdvanceTime(DateTime.Now);
            object pointer = ((PerpetuumSoft.Charts.Windows.Forms.ChartViewer)Field(widget, "chartViewer")).Chart.GetByName("Pointer");
            Assert.Equal(42, ((PerpetuumSoft.Instrumentation.Model.Slider)pointer).Value.Value);
            widget.Dispose();
            File.Delete(cmk);
        }

        [Fact]
        public void ClosingTheViewReleasesItsChannels()
        {
            FakeHost host = new FakeHost();
            ValueLabel label;
            // The view is disposed straight after loading, so every id it added must have been
            // removed again.
            LabelView(host, true, out label).Dispose();
            Assert.Empty(host.References);
        }

        [Fact]
        public void ClosingTheViewKeepsOtherUsersOfItsChannels()
        {
            FakeHost host = new FakeHost();
            ValueLabel label;
            DisplayControlManager view = LabelView(host, false, out label);
            // A second reference to [0:1] is taken before the view closes.
            ChannelRef other = new ChannelRef("[0:1]");
            view.Dispose();
            // Exactly one [0:1] remains: the one held by other. The view removed only its own.
            Assert.Equal(new[] { "[0:1]" }, host.References);
            other.Dispose();
        }

        [Fact]
        public void ChannelGivesBackTheReferenceOfItsChangedId()
        {
            FakeHost host = new FakeHost();
            new GraphManViewPlugin().SetHost(host);
            ChannelRef channel = new ChannelRef("[0:1]");
            // Changing the id hands back [0:1] and takes [0:2], so Dispose then releases [0:2] and
            // nothing is left.
            channel.Id = "[0:2]";
            channel.Dispose();
            Assert.Empty(host.References);
        }
    }
}
