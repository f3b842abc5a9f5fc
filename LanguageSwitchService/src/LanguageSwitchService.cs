/*
 * Runs as a Windows service that offers LanguageSwitchServiceDLL to local clients through .NET
 * Remoting. The constructor gets paths from a LanguageSwitchServiceDLL instance and opens a log in
 * append mode. OnStart then writes to that log while it opens a TCP channel on loopback port 8089
 * and registers the type as a singleton under the URI myLanguageSwitch. The installer class
 * registers the service to start automatically under the LocalSystem account.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Configuration.Install;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;

namespace LanguageSwitch
{
	public class LanguageSwitchService : ServiceBase
	{
		// Log File containing logging information
		StreamWriter m_SWLogFile;
		private string m_DefaultInstallDir;
		private string m_RegPathRoot;

		public LanguageSwitchService()
		{

			LanguageSwitchServiceDLL lssD = new LanguageSwitchServiceDLL();
			m_DefaultInstallDir = lssD.GetInstallDir("OpenPCS", "DefaultVersion");

			string strLogFilePath = lssD.GetLogFilePath("OpenPCS");

			string tmpString;
			tmpString = 
				System.DateTime.Now.ToShortDateString()+"_"+System.DateTime.Now.ToShortTimeString();	
			tmpString = tmpString.Replace(".","");
			tmpString = tmpString.Replace("/","");
			tmpString = tmpString.Replace(":","");
			tmpString = tmpString.Replace(" ","");
			// The log always goes to ServiceLog.txt joined onto the returned log path, so each
			// start of the service appends to the same file.
			tmpString = strLogFilePath+"ServiceLog.txt";
			m_SWLogFile = File.AppendText(tmpString);

			this.CanPauseAndContinue = true;
			this.CanShutdown = true;
			this.CanStop = true;
			this.ServiceName = "LanguageSwitchService";
		}


		public static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] { new LanguageSwitchService() };
			ServiceBase.Run(ServicesToRun);
		}

		protected override void OnStart(string[] args)
		{
			m_SWLogFile.WriteLine("Server: OnStart");
			// Each log line is flushed at once so it reaches disk while the writer stays open.
			m_SWLogFile.Flush();
			IDictionary chanProps = new Hashtable();
			chanProps["port"] = 8089;
			chanProps["bindTo"] = "127.0.0.1";
			TcpChannel chan = new TcpChannel(chanProps, null, null);
			m_SWLogFile.WriteLine("Server: OnStart - Channel created");
			m_SWLogFile.Flush();
			ChannelServices.RegisterChannel(chan);
			m_SWLogFile.WriteLine("Server: OnStart - Channel registered");
			m_SWLogFile.Flush();

			// Singleton mode makes one server object serve every client call on this URI.
			RemotingConfiguration.RegisterWellKnownServiceType(
				typeof(LanguageSwitchServiceDLL),
				"myLanguageSwitch",
				WellKnownObjectMode.Singleton);
			m_SWLogFile.WriteLine("Server: OnStart - WellKnownServiceTypeEntry registered");
			m_SWLogFile.Flush();
		}
 
		protected override void OnStop()
		{
			m_SWLogFile.WriteLine("LanguageSwitchService::OnStop");
		}

	} // Class LanguageSwitchService

	/// <summary>
	/// RunInstaller lets installation tools find this class and install the service.
	/// </summary>
	[RunInstaller(true)]
	public class TestWinInstaller : Installer
	{

		private
			System.ServiceProcess.ServiceInstaller m_ThisService;
		private
			System.ServiceProcess.ServiceProcessInstaller m_ThisServiceProcess;
		public
			TestWinInstaller() 
		{ 
			m_ThisService = new System.ServiceProcess.ServiceInstaller();
			m_ThisServiceProcess = new System.ServiceProcess.ServiceProcessInstaller();
			m_ThisServiceProcess.Account = ServiceAccount.LocalSystem;

			m_ThisService.ServiceName = "LanguageSwitchService";
			// Define the startup type of the service
			m_ThisService.StartType = ServiceStartMode.Automatic;
			// All information is passed on to the installer
			Installers.Add(m_ThisService);
			Installers.Add(m_ThisServiceProcess);
		}
	} // Class TestWinInstaller

}
