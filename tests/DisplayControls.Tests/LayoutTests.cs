/*
 * Tests how the display-controls view reads and writes its XML layout through the plugin. Each
 * view comes from a new GraphManViewPlugin bound to a FakeHost. The view is filled from layout
 * XML, saved, and the save is loaded into a fresh view. Save wraps the output in a View element,
 * so a reload must be given that root's inner XML. Outline reduces a save to one text line per
 * widget, so two saves can be compared on type, place and channel attributes alone. The cases are
 * the plain round trip, widgets floated into external windows, number parsing under a mismatched
 * culture with an unsupported channel number, and listing the bound signals from saved XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Greatis.FormDesigner;
using qualelia.Client.DisplayControls;
using qualelia.Client.View;
using Xunit;

namespace DisplayControls.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Holds two widgets. A ValueLabel on channel 1 has signal [0:1], a separate maximum signal
        /// [0:2] and fixed limits. An autoscaled DigitalMeter on channel 1 has signal [0:3].
        /// FakeHost accepts any id, so these strings need no real channels.
        /// </summary>
        const string Layout =
            "<ControlData Version=\"1\" ToolboxLocation_X=\"-1\" ToolboxLocation_Y=\"-1\">" +
            "<ValueLabel Type=\"qualelia.Client.DisplayControls.ValueLabel\"><Location X=\"8\" Y=\"16\" /><Size Width=\"200\" Height=\"90\" />" +
            "<Channel Number=\"1\" Autoscale=\"False\" Signal=\"[0:1]\" MaximumSignal=\"[0:2]\" FixedMinimum=\"0\" FixedMaximum=\"50\" FixedWarning=\"30\" FixedDanger=\"40\" /></ValueLabel>" +
            "<DigitalMeter Type=\"qualelia.Client.DisplayControls.DigitalMeter\"><Location X=\"220\" Y=\"16\" /><Size Width=\"180\" Height=\"90\" />" +
            "<Channel Number=\"1\" Autoscale=\"True\" Signal=\"[0:3]\" /></DigitalMeter>" +
            "</ControlData>";

        internal static IView NewView(FakeHost host)
        {
            // Every call makes its own plugin and gives it the host before the view is created.
            GraphManViewPlugin plugin = new GraphManViewPlugin();
            plugin.SetHost(host);
            return plugin.CreateView("Controls");
        }

        static string Save(IView view)
        {
            // The text is read from sw after the using block has disposed the XmlTextWriter, which
            // flushes it. A StringWriter still returns its content after being closed.
            StringWriter sw = new StringWriter();
            using (XmlTextWriter w = new XmlTextWriter(sw))
            {
                // The View wrapper makes the output a single well-formed document, whatever
                // SaveToXml writes.
                w.WriteStartElement("View");
                view.SaveToXml(w);
                w.WriteEndElement();
            }
            return sw.ToString();
        }

        internal static void Load(IView view, string xml)
        {
            // MoveToContent puts the reader on the root element, here ControlData, past any
            // declaration or whitespace, before the view reads it.
            XmlTextReader r = new XmlTextReader(new StringReader(xml));
            r.MoveToContent();
            view.LoadFromXml(r);
        }

        /// <summary>The widgets with their type, place and channel attributes.</summary>
        static string Outline(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            string outline = "";
            // Each direct child of ControlData is one widget, taken in document order.
            foreach (XmlNode n in doc.SelectNodes("/View/ControlData/*"))
            {
                // With Layout, the first line reads "ValueLabel
                // qualelia.Client.DisplayControls.ValueLabel Location.X=8 Location.Y=16
                // Size.Width=200 Size.Height=90 Channel.Number=1 …".
                outline += n.Name + " " + n.Attributes["Type"].Value;
                foreach (XmlNode part in n.SelectNodes("Location|Size|Channel"))
                    foreach (XmlAttribute a in part.Attributes)
                        outline += " " + part.Name + "." + a.Name + "=" + a.Value;
                outline += "\n";
            }
            return outline;
        }

        [Fact]
        public void LayoutRoundTripKeepsWidgetsAndChannels()
        {
            FakeHost host = new FakeHost();
            IView view = NewView(host);
            Load(view, Layout);
            string saved = Save(view);

            IView copy = NewView(host);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(saved);
            // The InnerXml of the View root is the ControlData element as text, which is the form
            // Load expects.
            Load(copy, doc.DocumentElement.InnerXml);
            // Both saves must reduce to the same outline, so nothing in type, place or channel
            // binding changes across a second load and save.
            Assert.Equal(Outline(saved), Outline(Save(copy)));

            XmlNode label = doc.SelectSingleNode("//ValueLabel");
            Assert.Equal("qualelia.Client.DisplayControls.ValueLabel", label.Attributes["Type"].Value);
            Assert.Equal("220", doc.SelectSingleNode("//DigitalMeter/Location/@X").Value);
            Assert.Equal("[0:2]", label.SelectSingleNode("Channel/@MaximumSignal").Value);
            Assert.Equal("50", label.SelectSingleNode("Channel/@FixedMaximum").Value);

            List<string> channels = new List<string>();
            // The reloaded copy must report the signals that were bound in the layout.
            copy.GetChannels(channels);
            Assert.Contains("[0:1]", channels);
            Assert.Contains("[0:3]", channels);
            view.Dispose();
            copy.Dispose();
        }

        [Fact]
        public void FloatingWidgetsComeBackFromTheLayout()
        {
            FakeHost host = new FakeHost();
            DisplayControlManager view = (DisplayControlManager)NewView(host);
            Load(view, Layout);
            // design mode, both widgets selected, "External"
            WidgetTests.Call(view, "OnDesign", view, EventArgs.Empty);
            Control panel = (Control)WidgetTests.Field(view, "panel1");
            ((ISelectionService)((Designer)WidgetTests.Field(view, "designer")).DesignerHost.GetService(typeof(ISelectionService))).SetSelectedComponents(panel.Controls.Cast<object>().ToArray());
            WidgetTests.Call(view, "OnShowExternal", view, EventArgs.Empty);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Save(view));
            view.Dispose();

            // After the reload, ControlsExternal must hold both floating windows, each with its
            // widget as first child. The names are sorted, so window order does not matter.
            DisplayControlManager copy = (DisplayControlManager)NewView(host);
            Load(copy, doc.DocumentElement.InnerXml);
            Assert.Equal(new[] { "DigitalMeter", "ValueLabel" }, copy.ControlsExternal.Select(w => w.Controls[0].GetType().Name).OrderBy(n => n));
            copy.Dispose();
        }

        [Fact]
        public void ChannelsLoadPastAnUnsupportedNumberWithLimitsInTheUiCulture()
        {
            // Both cultures are saved and restored in finally, so a failing load cannot leave
            // German number formatting on the thread for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
            DisplayControlManager view = (DisplayControlManager)NewView(new FakeHost());
            try
            {
                // regional format with a decimal comma, display language (which wrote the layout) with a point
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                // The first replacement makes the limit fractional. The second inserts a Channel
                // with Number 9 ahead of the DigitalMeter's channel 1, and loading must carry on
                // past it.
                Load(view, Layout.Replace("FixedMaximum=\"50\"", "FixedMaximum=\"50.5\"")
                    .Replace("<Channel Number=\"1\" Autoscale=\"True\"", "<Channel Number=\"9\" /><Channel Number=\"1\" Autoscale=\"True\""));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = ui;
            }
            Control panel = (Control)WidgetTests.Field(view, "panel1");
            // Both widgets must still exist after the unsupported channel number.
            Assert.Equal(new[] { "DigitalMeter", "ValueLabel" }, panel.Controls.Cast<Control>().Select(c => c.GetType().Name).OrderBy(n => n));
            // 50.5 comes back only if the limit was parsed with a point as decimal separator, not
            // with the comma of de-DE.
            Assert.Equal(50.5f, panel.Controls.OfType<ValueLabel>().Single().GetChannelData(1).FixedMaximum);
            view.Dispose();
        }

        [Fact]
        public void PluginGetChannelsListsBoundSignalsOfSavedLayout()
        {
            IView view = NewView(new FakeHost());
            Load(view, Layout);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Save(view));
            view.Dispose();

            List<string> channels = new List<string>();
            // A new plugin reads the saved XmlDocument directly, without any view. The result must
            // include the MaximumSignal [0:2] as well as the two main signals.
            new GraphManViewPlugin().GetChannels(doc, channels);
            // Sorting makes the assertion independent of the order in which GetChannels adds ids.
            channels.Sort();
            Assert.Equal(new[] { "[0:1]", "[0:2]", "[0:3]" }, channels.ToArray());
        }
    }
}
