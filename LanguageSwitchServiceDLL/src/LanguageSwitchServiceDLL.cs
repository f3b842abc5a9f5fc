/*
 * Switches the installed OpenPCS product between German, English and Chinese variants through
 * registry values under HKEY_LOCAL_MACHINE, and is exposed for .NET Remoting as a
 * MarshalByRefObject. SwitchLanguage drives the sequence. It opens a fresh log file in the
 * directory named by the registry. It then rewrites the CurrentVersion default value so that it
 * carries the new language suffix. Finally it looks up the install directory under that newly
 * selected version key and runs RegisterOpenPCS.bat from it.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;


namespace LanguageSwitch
{
    public class LanguageSwitchServiceDLL : System.MarshalByRefObject
    {
        /// <summary>
        /// Writer for the current log file, created by SetLogFilePath; SwitchLanguage and
        /// ExecuteBatchFile write to it, so it must be set first.
        /// </summary>
        StreamWriter m_SWLogFile;
        /// <summary>
        /// Holds the last key path built by GetRegPathRoot.
        /// </summary>
        string m_RegPathRoot;
               

        public LanguageSwitchServiceDLL()
        {
            GetLogFilePath("OpenPCS");
        }

        /// <summary>
        /// Names the log "DLLlog_" followed by the date and time fields joined without separators
        /// or zero padding. The name is placed directly after the registry's logfile directory
        /// value, which therefore must end with a path separator.
        /// </summary>
        public void SetLogFilePath()
        {
            string logFilePath = GetLogFilePath("OpenPCS");
            string szDatum,szFilename;
            szDatum = (DateTime.Now.ToShortDateString() + "_" + DateTime.Now.ToShortTimeString());
            szDatum = szDatum.Replace(".","");
            szDatum = szDatum.Replace("/","");
            szDatum = szDatum.Replace(":","");
            szDatum = szDatum.Replace(" ","");
            szFilename = "DLLlog_" + DateTime.Today.Year.ToString() + DateTime.Today.Month.ToString() + DateTime.Today.Day.ToString() + "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".txt";
            szDatum = logFilePath + szFilename;
            // Deleting first means an existing file of the same name, such as one from another
            // call within the same second, starts empty instead of being appended to.
            File.Delete(szDatum);
            m_SWLogFile = File.AppendText(szDatum);
            m_SWLogFile.AutoFlush = true;
        }

        /// <summary>
        /// Returns false only for an unsupported name, before any registry change; otherwise it
        /// returns the result of ExecuteBatchFile.
        /// </summary>
        public bool SwitchLanguage(string sLanguage)
        {
            bool bRet = false;

            SetLogFilePath();
            m_SWLogFile.WriteLine("(" + DateTime.Now.ToString() + ") Switch to language: " + sLanguage);
            // Each supported name maps to the suffix code that SetRegPathRoot appends to the
            // version string. The match is case-sensitive, so "english" falls to the default case.
            switch(sLanguage)
            {
                case "German":
                    SetRegPathRoot("OpenPCS", "d");
                    break;
                case "English":
                    SetRegPathRoot("OpenPCS", "e");
                    break;
                case "Chinese":
                    SetRegPathRoot("OpenPCS", "cs");
                    break;
                default:
                    m_SWLogFile.WriteLine("Language " + sLanguage + " is not supported.");
                    m_SWLogFile.Flush();
                    return false;
            }
            // Must follow the registry rewrite, because GetInstallDir reads the directory under
            // the version key that SetRegPathRoot has just selected.
            bRet = ExecuteBatchFile();
            m_SWLogFile.Flush();
            return bRet;
        }

        /// <summary>
        /// Opens the product key for writing, so the caller needs rights to modify
        /// HKEY_LOCAL_MACHINE. The CurrentVersion default value is expected to end in a language
        /// suffix. The suffix is stripped to leave a base version, which is saved as
        /// DefaultVersion, and the base plus the new suffix becomes the new default value.
        /// </summary>
        public void SetRegPathRoot(string Product, string Language)
        {
            RegistryKey hklm = Registry.LocalMachine;
            string regPathRoot = "Software\\jalvolio Software GmbH\\"+Product;
            RegistryKey key = hklm.OpenSubKey(regPathRoot, true);
            RegistryKey cur = key.OpenSubKey("CurrentVersion", true);
            string product = (string)cur.GetValue("");  // get the versionnumber

            // A trailing "d" or "e" is taken as ".d" or ".e", and two characters are dropped, so
            // "X.e" becomes "X". A trailing "cs" drops three, so "X.cs" also becomes "X".
            if(product.Substring(product.Length-1,1)=="d")
            {
                product=product.Substring(0,product.Length-2);
            }
            else if(product.Substring(product.Length-1,1)=="e")
            {
                product=product.Substring(0,product.Length-2);
            }
            else if(product.Substring(product.Length-1,1)=="s" && product.Substring(product.Length-2,1)=="c")
            {
                product=product.Substring(0,product.Length-3);
            }
            else
            {
                // A value with no recognised suffix leaves the registry unchanged.
                return;
            }
            // Written before Language is checked, so an unknown code still updates DefaultVersion
            // but leaves the default value as it was.
            cur.SetValue("DefaultVersion",product);
            switch (Language) 
            { 
                case "d": 
                    product += ".d";
                    break; 
                case "e": 
                    product += ".e"; 
                    break; 
                case "cs": 
                    product += ".cs"; 
                    break; 
                default:
                    return;
            }

            regPathRoot = regPathRoot + "\\" + (string)cur.GetValue("");
            // For example, switching "X.d" to English writes "X" to DefaultVersion and "X.e" as
            // the default value.
            cur.SetValue("", product);
        }



        /// <summary>
        /// Get the installation directory path for the named product through the registry key path.
        /// </summary>
        /// <param name="Product">Name of the product.</param>
        /// <param name="Version">Version number of the product</param>
		public string GetInstallDir(string Product,string Version)
		{	    
            RegistryKey hklm = Registry.LocalMachine;
            hklm = hklm.OpenSubKey(GetRegPathRoot(Product, Version) + "\\OpenPCSDir");
            return (string)hklm.GetValue("");
		}

        /// <summary>
        /// Get the registry subkey from the named registry software key 
        /// </summary>
        /// <param name="Product">Name of the product.</param>
        /// <param name="Version">Version number of the product</param>
        public string GetRegPathRoot(string Product, string Version)
        {
            RegistryKey hklm = Registry.LocalMachine;
            string regPathRoot = "Software\\jalvolio Software GmbH\\"+Product;
            RegistryKey key = hklm.OpenSubKey(regPathRoot);
            RegistryKey cur = key.OpenSubKey("CurrentVersion");
            string[] valueNames = key.GetValueNames();

            // Version names a value under CurrentVersion. Passing "" selects the default value, so
            // the path ends in the language-suffixed version key.
            regPathRoot = regPathRoot + "\\" +(string) cur.GetValue(Version);
            m_RegPathRoot = regPathRoot;
            return regPathRoot;
        }

        /// <summary>
        /// Get the log file path of the named product from the registry
        /// </summary>
        /// <param name="Product">Name of the product.</param>
        public string GetLogFilePath(string Product)
        {
            RegistryKey hklm = Registry.LocalMachine;
            string regPathRoot = "Software\\jalvolio Software GmbH\\"+Product;
            RegistryKey key = hklm.OpenSubKey(regPathRoot);
            RegistryKey cur = key.OpenSubKey("CurrentVersion");
            string[] valueNames = key.GetValueNames();

            // Gives the log directory to which SetLogFilePath appends a file name.
            regPathRoot = (string)cur.GetValue("logfile");
            return regPathRoot;
        }

        /// <summary>
        /// Executes a batch file
        /// </summary>
        public bool ExecuteBatchFile()
        {
            string productInstallDir=GetInstallDir("OpenPCS", "");
            // Quoted so that an install directory with spaces stays one file name. The directory
            // value is concatenated directly, so it must end with a path separator. Mono quotes the
            // name itself, so outside Windows the quotes are taken off again.
            string fileToExecute="\""+productInstallDir+"RegisterOpenPCS.bat\"";

            m_SWLogFile.WriteLine("(" + DateTime.Now.ToString() + ") Fileinfo: " + fileToExecute);

            Process process = new Process();
            process.StartInfo.FileName = Path.DirectorySeparatorChar == '\\' ? fileToExecute : fileToExecute.Trim('"');
            process.Start();
            m_SWLogFile.WriteLine("starting: " + process.StartInfo.FileName);
            // Blocks until the batch file finishes; the method then returns true whatever its exit
            // code.
            process.WaitForExit();
            process.Close();
            m_SWLogFile.WriteLine("Successfully changed language.");
            m_SWLogFile.Flush();
            return true;
        }
    }
}
