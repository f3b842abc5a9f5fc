/*
 * Tests several qualelia libraries: the archiver configuration's XML round trip and comparison,
 * SignalId text forms, I/O configuration lookup, service discovery over UDP on loopback, and the
 * context-ID help provider. MakeIoConfig builds the shared input for the archiver and search
 * tests: one module with two analog signals, one digital signal, and one technostring with one
 * section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using qualelia;
using qualelia.IoConfiguration;
using qualelia.Server.Archiver;
using qualelia.Utility;
using qualelia.Utility.Help;
using Xunit;

public class QualeliaTests
{
    static CIoConfig MakeIoConfig()
    {
        // Speed and Run have the sixth argument true and Force false; the level-0 count of 2 below
        // matches the two flagged signals.
        CSignal[] analog = {
            new CSignal(new SignalId(1, 0, false), "Speed", "m/s", false, 1000, true, false, "", ""),
            new CSignal(new SignalId(1, 1, false), "Force", "kN", false, 1000, false, false, "", "") };
        // Same module and number as Speed but marked digital, so "1.0" finds Run and not Speed.
        CSignal[] digital = { new CSignal(new SignalId(1, 0, true), "Run", "", true, 1000, true, false, "", "") };
        CGlobalTechnostringConfig techno = new CGlobalTechnostringConfig();
        CTechnostringConfig t1 = new CTechnostringConfig("T1");
        t1.Sections.Add(new CTechnostringConfig.CTechnostringSection("Coil"));
        techno.Technostrings.Add(t1);
        return new CIoConfig(new[] { new CModule("Mod", 1, 0, 0, analog, digital) }, null, techno);
    }

    [Fact]
    public void ArchiverConfigurationSurvivesXmlRoundTrip()
    {
        CIoConfig io = MakeIoConfig();
        ArchiverConfiguration config = new ArchiverConfiguration(false, io);
        Profile fast = new Profile("fast");
        fast.Precision = 0.25;
        config.Profiles.Add(fast);
        ArchiverLevelConfiguration level = config.AddLevel(io);
        level.StartTrigger.TriggerSignal = new SignalId(1, 0, true);
        level.StartTrigger.UsePeriodicTrigger = true;
        level.StartTrigger.PeriodicTrigger.PeriodMinutes = 15;
        level.StartTrigger.PeriodicTrigger.TriggerAtStart = true;
        level.FileConfig.BaseDirectory = Path.GetTempPath();
        level.FileConfig.FileNaming = FileNamingEnum.Date | FileNamingEnum.Techno;
        config.QdrLevel = new QdrLevelConfiguration();
        ((MLConfiguration)config.QdrLevel.MLs[1]).Enable = MLConfiguration.NeverEnable;
        config.QdrLevel.CutIdleTime = TimeSpan.FromMinutes(90);

        // level 0 records the valid signals; every level gets the technostring info field
        Assert.Equal(2, config.Levels[0].Signals.Count);
        // The info field joins the technostring name and its section name with a dot.
        Assert.Equal("T1.Coil", level.FileConfig.InfoFields[0]);

        // A unique temp file, deleted in finally even when an assert fails.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        try
        {
            config.SaveToXml(file);
            ArchiverConfiguration loaded = ArchiverConfiguration.LoadFromXml(file);
            Assert.True(loaded.IsSame(config));
            Assert.Equal(TimeSpan.FromMinutes(90), loaded.QdrLevel.CutIdleTime);

            loaded.Levels[1].FileConfig.InfoFields.Add("T1.Other");
            // One extra info field is enough for IsSame to report a difference, so the comparison
            // reaches into each level's info fields.
            Assert.False(loaded.IsSame(config));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void SignalIdFormatsParsesAndCompares()
    {
        SignalId digital = new SignalId(3, 12, true);
        // Digital ids print with a dot and analog ids with a colon.
        Assert.Equal("3.12", digital.ToString());
        Assert.Equal("3:12", new SignalId(3, 12, false).ToString());
        Assert.True(SignalId.Parse("3.12") == digital);
        // Same numbers but a different kind compare unequal.
        Assert.True(SignalId.Parse("3:12") != digital);
        // Module 3 sorts before module 4 even though the second id is analog.
        Assert.True(digital.CompareTo(new SignalId(4, 0, false)) < 0);

        SignalId special = MLConfiguration.NeverEnable;
        // The special id's text form must parse back to an equal id.
        Assert.Equal(special, SignalId.Parse(special.ToString()));

        bool ok;
        // The two-argument-plus-flag overload reports failure through ok instead of throwing: the
        // colon form passes with true, and the dot form fails with false.
        SignalId.Parse("3:12", out ok, true);
        Assert.True(ok);
        SignalId.Parse("3.12", out ok, false);
        Assert.False(ok);
        // An unknown separator sets ok to false, while the plain Parse below throws
        // FormatException on a non-numeric module.
        SignalId.Parse("3-12", out ok);
        Assert.False(ok);
        Assert.Throws<FormatException>(() => SignalId.Parse("x.1"));
    }

    [Fact]
    public void IoConfigSearchFindsSignalById()
    {
        CIoConfig io = MakeIoConfig();
        Assert.Equal("Run", io.Search(SignalId.Parse("1.0")).Name);
        Assert.Null(io.Search(new SignalId(2, 0, false)));
    }

    class Found : IServiceDiscovered
    {
        public ServiceLocator.HostResponse Host;
        public ManualResetEvent Event = new ManualResetEvent(false);
        public void ServiceDiscovered(ServiceLocator.HostResponse host)
        {
            Host = host;
            Event.Set();
        }
    }

    [Fact]
    public void ServiceLocatorFindsResponderOnLoopback()
    {
        Guid service = Guid.NewGuid();
        int port;
        // Binding to port 0 lets the system pick a free UDP port; the probe is closed so the
        // locator can use that port.
        using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        Hashtable props = new Hashtable();
        props["HostName"] = "testhost";
        props["PortNr"] = "9170";
        // Stored as an int, unlike the string values, and read back as an int below, so value
        // types survive the exchange.
        props["MinimumClientVersion"] = 6012;

        // Static settings, so discovery in this process goes to loopback on that port.
        ServiceLocator.Address = IPAddress.Loopback;
        ServiceLocator.Port = port;
        // Disposing what Publish returns ends the responder when the block exits.
        using (ServiceLocator.Publish(service, props, new IPEndPoint(IPAddress.Loopback, port)))
        {
            Found found = new Found();
            IAsyncResult ar = ServiceLocator.StartLocateService(service, found);
            // Waits up to 5 s for the callback, which sets the event from the discovery side.
            Assert.True(found.Event.WaitOne(5000));
            ServiceLocator.StopLocateService(ar);
            Assert.Equal(IPAddress.Loopback, found.Host.IPAddress);
            Assert.Equal("testhost", found.Host.EndpointProperties["HostName"]);
            Assert.Equal(6012, (int)found.Host.EndpointProperties["MinimumClientVersion"]);
        }
    }

    [Fact]
    public void HelpProviderMapsControlToTopic()
    {
        ContextIDHelpProvider provider = new ContextIDHelpProvider("help.chm");
        Control button = new Button();
        // A control with no id set reports -1.
        Assert.Equal(-1, provider.GetHelpContextID(button));
        provider.SetHelpContextID(button, 40010);
        Assert.Equal(40010, provider.GetHelpContextID(button));

        // the topic table initialises (a path listed twice made it throw)
        Dictionary<string, int> ids = (Dictionary<string, int>)typeof(ContextIDHelpProvider).Assembly
            .GetType("qualelia.Utility.Help.HelpIDs").GetField("TopicIds").GetValue(null);
        // The same id 40010 used above maps to this topic path.
        Assert.Equal(40010, ids["Appendix/DataFormatBinary.htm"]);
    }
}
