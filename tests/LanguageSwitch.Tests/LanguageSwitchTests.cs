/*
 * Runs the language switch tool and its service together in one process, against a throwaway
 * registry and folder. The static constructor first points Mono's registry at a temp folder. It
 * then creates an install folder holding a shell script under the batch file's name, plus a log
 * folder, writes the version keys, and only after that starts the service so it sees the prepared
 * values. Tests set the current version, then call the tool's private Main by reflection or the
 * published object over TCP. They check the version value, the script's marker file and the switch
 * logs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Xunit;
using LanguageSwitch;

namespace LanguageSwitch.Tests
{
	// Hosts the unchanged service class in this process: OnStart opens TCP 8089 and publishes the object.
	class ServiceHost : LanguageSwitchService
	{
		/// <summary>
		/// OnStart is protected, so this wrapper exposes it and passes no arguments.
		/// </summary>
		public void Start() { OnStart(new string[0]); }
	}

	public class LanguageSwitchTests
	{
		const string Root = "Software\\jalvolio Software GmbH\\OpenPCS";
		/// <summary>
		/// A random folder per run, so runs share no registry, logs or script output.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "ls-" + Path.GetRandomFileName());
		/// <summary>
		/// The trailing separator lets file names be appended by plain concatenation, as the code
		/// below does.
		/// </summary>
		static readonly string InstallDir = Path.Combine(Dir, "install dir") + Path.DirectorySeparatorChar;
		static readonly string LogDir = Path.Combine(Dir, "log") + Path.DirectorySeparatorChar;
		static readonly ServiceHost Service;

		static LanguageSwitchTests()
		{
			// Mono keeps HKLM under this folder; it must be set before the registry is first touched.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
			Directory.CreateDirectory(InstallDir);
			Directory.CreateDirectory(LogDir);
			// The script appends "ran" to bat.log beside itself; a test checks that file's
			// existence to see that the switch ran the script.
			File.WriteAllText(InstallDir + "RegisterOpenPCS.bat", "#!/bin/sh\necho ran >> \"$(dirname \"$0\")/bat.log\"\n");
			// The execute bit is needed for the script to start on Unix; Exec waits for chmod to
			// finish before going on.
			Exec("chmod", "+x \"" + InstallDir + "RegisterOpenPCS.bat\"");
			using (RegistryKey cur = Registry.LocalMachine.CreateSubKey(Root + "\\CurrentVersion"))
			{
				// The default value of CurrentVersion is what the Version property reads and
				// writes.
				cur.SetValue("", "5.2.e");
				cur.SetValue("DefaultVersion", "5.2");
				cur.SetValue("logfile", LogDir);
			}
			// Each version key gets a subkey whose default value is the same install folder, so
			// whichever version is chosen, the same script runs.
			foreach (string v in new[] { "5.2", "5.2.d", "5.2.e" })
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Root + "\\" + v + "\\OpenPCSDir"))
					k.SetValue("", InstallDir);
			// Started once per class; every test shares this service and its TCP channel.
			Service = new ServiceHost();
			Service.Start();
		}

		static void Exec(string file, string args)
		{
			using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, args) { UseShellExecute = false }))
				p.WaitForExit();
		}

		static string Version
		{
			get { using (RegistryKey k = Registry.LocalMachine.OpenSubKey(Root + "\\CurrentVersion")) return (string)k.GetValue(""); }
			set { using (RegistryKey k = Registry.LocalMachine.OpenSubKey(Root + "\\CurrentVersion", true)) k.SetValue("", value); }
		}

		static int RunTool(params string[] args)
		{
			// Main is non-public and static, hence these binding flags; its int result is the
			// tool's exit code.
			MethodInfo main = typeof(global::LanguageSwitch.LanguageSwitch).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			return (int)main.Invoke(null, new object[] { args });
		}

		// Runs the tool, closes the message box it shows and returns the box's caption; asserts
		// that the tool ended with 0 without calling the service (no new switch log).
		static string RunToolClosingBox(params string[] args)
		{
			string caption = null;
			// Counted before the run so the assert at the end can tell whether the service wrote a
			// new log.
			int logs = Directory.GetFiles(LogDir, "DLLlog_*.txt").Length;
			var timer = new Timer { Interval = 200 };
			// RunTool blocks in the message box's modal loop, which still dispatches this timer.
			// The first tick that finds an open form records its caption, closes it and stops the
			// timer.
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					caption = f.Text;
					f.Close();
					timer.Stop();
					return;
				}
			};
			timer.Start();
			Assert.Equal(0, RunTool(args));
			timer.Dispose();
			Assert.Equal(logs, Directory.GetFiles(LogDir, "DLLlog_*.txt").Length);
			return caption;
		}

		[Fact]
		public void ToolSwitchesThroughTheServiceAndBack()
		{
			Version = "5.2.e";
			// Old logs are removed so that index 0 below is this run's log.
			foreach (string f in Directory.GetFiles(LogDir, "DLLlog_*.txt")) File.Delete(f);
			File.Delete(InstallDir + "bat.log");
			Assert.Equal(0, RunTool("German", "silent"));
			// German selects the 5.2.d registry version and English goes back to 5.2.e.
			Assert.Equal("5.2.d", Version);
			Assert.True(File.Exists(InstallDir + "bat.log"));
			string log = File.ReadAllText(Directory.GetFiles(LogDir, "DLLlog_*.txt")[0]);
			Assert.Contains("Switch to language: German", log);
			Assert.Contains("Successfully changed language.", log);

			Assert.Equal(0, RunTool("English", "silent"));
			Assert.Equal("5.2.e", Version);
		}

		[Fact]
		public void UnknownLanguageAtTheObjectChangesNothing()
		{
			Version = "5.2.e";
			// The same URI the service publishes, reached directly without the tool.
			var remote = (LanguageSwitchServiceDLL)Activator.GetObject(typeof(LanguageSwitchServiceDLL), "tcp://127.0.0.1:8089/myLanguageSwitch");
			Assert.False(remote.SwitchLanguage("French"));
			Assert.Equal("5.2.e", Version);
		}

		[Fact]
		public void ToolWithoutLanguageOnlyWarns()
		{
			Version = "5.2.e";
			Assert.Equal("LanguageSwitchService", RunToolClosingBox());
			Assert.Equal("5.2.e", Version);
		}

		[Fact]
		public void ToolRejectsUnknownLanguage()
		{
			Version = "5.2.e";
			Assert.Equal("LanguageSwitchService", RunToolClosingBox("French", "silent"));
			Assert.Equal("5.2.e", Version);
		}

		[Fact]
		public void ToolWarnsWhenTheServiceIsNotReachable()
		{
			Version = "5.2.e";
			// Stops the service's channel so nothing listens on 8089, then starts it again.
			TcpChannel chan = (TcpChannel)ChannelServices.GetChannel("tcp");
			// Unregistering the server channel stops it listening, so the tool's call fails.
			ChannelServices.UnregisterChannel(chan);
			try
			{
				Assert.Equal("LanguageSwitchService", RunToolClosingBox("German", "silent"));
				Assert.Equal("5.2.e", Version);
			}
			finally
			{
				// The tool may have registered its own channel named "tcp" while the server one
				// was gone. It is removed so the server channel can register under that name
				// again.
				IChannel client = ChannelServices.GetChannel("tcp");
				if (client != null)
					ChannelServices.UnregisterChannel(client);
				// Listening is resumed before registering, so later tests reach the service again.
				chan.StartListening(null);
				ChannelServices.RegisterChannel(chan, false);
			}
		}
	}
}
