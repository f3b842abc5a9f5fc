/*
 * Validates a language argument and an optional "silent" flag, makes sure no openpcs process is
 * left running, and then asks a .NET Remoting service on the local machine to switch the language.
 * Every outcome is reported through message boxes, and Main always returns 0.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using OpenPCSLib;

namespace LanguageSwitch {
public class LanguageSwitch
{
	static int Main( string[] sParams ) {
		if ( sParams.Length == 0 ) {
			MessageBox.Show( "No language selected.", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			return 0;
		}

		string sComingLanguage = sParams[0];
		bool silent = false;
		// The flag counts only as the exact, case-sensitive second of exactly two arguments, so
		// "Silent" or a third argument leaves the prompts on.
		if ( sParams.Length == 2 && sParams[1].Equals( "silent" ) ) {
			silent = true;
		}

		// Only these three exact, case-sensitive names get through.
		switch ( sComingLanguage ) {
			case "German" :
			case "English" :
			case "Chinese" :
				break;
			default:
				MessageBox.Show( "Invalid language " + sComingLanguage + ".", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return 0;
		}

		if ( LanguageSwitch.IsRunningOpenPCS() ) {
			return 0;
		}

		if ( ! silent ) {
			MessageBox.Show( "Changing langue to " + sComingLanguage + "...", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		// GetObject only builds a proxy, so an absent server shows up as the exception from
		// SwitchLanguage.
		LanguageSwitchServiceDLL remoteObject = (LanguageSwitchServiceDLL) Activator.GetObject( typeof( LanguageSwitchServiceDLL ), "tcp://localhost:8089/myLanguageSwitch" );
		bool returnValue = false;
		if ( (object)remoteObject != null ) {
			try {
				returnValue = remoteObject.SwitchLanguage( sComingLanguage );
			} catch ( Exception ) {
				MessageBox.Show( "Can not connect to server.", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}
		else
			MessageBox.Show( "Can not connect to server.", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );

		// Silent mode hides only the outcome; connection failures still show a box.
		if ( ! silent ) {
			if ( returnValue )
				MessageBox.Show( "Successfully changed language.", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			else
				MessageBox.Show( "Error when switching language.", "LanguageSwitchService", MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		return 0;
	}

	/// <summary>
	/// Returns false after closing and waiting for the first openpcs instance. It returns true only
	/// when the second lookup finds one.
	/// </summary>
	public static bool IsRunningOpenPCS() {
		Process[] plist = Process.GetProcessesByName( "openpcs" );
		if(  plist.GetLength( 0 ) > 0 ) {
			Process p = plist[0];

			OpenPCS objOpenPCS = new OpenPCSClass();
			IOpenPCSRemoteCtl _myOpenPCSEx = (IOpenPCSRemoteCtl)((IOpenPCS)objOpenPCS).CreateOpenPCSInterface();
			// Requests a close through the COM remote-control interface and waits for the
			// instance to exit before reporting "not running".
			_myOpenPCSEx.CloseEx( 0 );
			// Polls HasExited: under Mono, WaitForExit returns at once for a process it did not start.
			while ( ! p.HasExited )
				System.Threading.Thread.Sleep( 100 );
			return false;
		}

		// This lookup runs only when the first one found no process.
		plist = Process.GetProcessesByName( "openpcs" );
		if(  plist.GetLength( 0 ) > 0 ) {
			MessageBox.Show( "OpenPCS still running", "OpenPCS", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			Process p = plist[0];
			return true;
		}

		return false;
	}
}
}
