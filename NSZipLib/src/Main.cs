/*
 * Packs a subdirectory into a password-protected ZIP and then deletes that subdirectory, or
 * unpacks a ZIP into a new subdirectory, behind the IDZipLib interface. Both public methods build
 * full paths from a base path and names, then call private FastZip wrappers that turn any
 * exception into false. CompressFile reports failure as a message string and returns empty on
 * success. DecompressFile returns 0 on success, 1 if extraction fails and 2 if the target
 * directory already has content.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using NSZipLib.Properties;
using System.Windows;

namespace NSZipLib
{
  public interface IDZipLib
  {
    string CompressFile(string subPath, string subDirectory, string prjVarFileName, string password);
    int DecompressFile(string subPath, string prjVarFileName, string zipExt, string password);
  };

  public class ZipLib : IDZipLib
  {
    public ZipLib()
    {

    }

    internal bool DeleteDirectoryRecursively(string path)
    {
      try
      {
        // Passing true also removes the contents; any exception, such as a missing directory,
        // gives false instead of throwing.
        Directory.Delete(path, true);
      }
      catch (Exception)
      {
        return false;
      }

      // successfully deleted folder if reach this part
      return true;
    }

    private bool ZipFolder(string zipedFileName, string folderToZip,
                       string password, bool isRecurse, string fileRegexFilter,
                       string directoryRegexFilter)
    {
      // Zip the directory folderToZip
      FastZip fz = new FastZip();
      fz.Password = password;
      // Empty folders are left out of the archive.
      fz.CreateEmptyDirectories = false;
      try
      {
        fz.CreateZip(zipedFileName,
          folderToZip, isRecurse, null);
      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    private bool UnzipFolder(string zipedFileName, string targetDirectory,
                            string password, string fileFilter)
    {
      FastZip fz = new FastZip();
      fz.Password = password;
      try
      {
        // Extracted files keep the timestamps stored in the archive.
        fz.RestoreDateTimeOnExtract = true;
        fz.ExtractZip(zipedFileName, targetDirectory, fileFilter);
      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    public string CompressFile(string subPath, string subDirectory, string prjZipFileName, string password)
    {
      string sZipFileName, sSubDirectory;

      sZipFileName = Path.Combine(subPath, prjZipFileName);
      sSubDirectory = Path.Combine(subPath, subDirectory);

      if (!ZipFolder(sZipFileName, sSubDirectory, password, true, null, null))
        return "error compressing the ZIP file";

      // The source is removed only after a successful zip; the delete result is ignored, so a
      // failed delete still returns success.
      DeleteDirectoryRecursively(sSubDirectory);
      return string.Empty;
    }

    // The WPF message box sits in its own method, so DecompressFile itself needs no WPF assembly
    // until the box is shown.
    private static void ShowError(string sMsg, string sTitle)
    {
      MessageBox.Show(sMsg, sTitle, MessageBoxButton.OK, MessageBoxImage.Error);
    }

    public int DecompressFile(string subPath, string prjVarFileName, string zipExt, string password)
    {
      string sSubDirectory = Path.Combine(subPath, prjVarFileName);
      // Example: "proj" and ".zip" give subPath\proj.zip, extracted into subPath\proj; zipExt must
      // include its dot.
      string sZipFileName = prjVarFileName + zipExt;
      string sZipFileNamePath = Path.Combine(subPath, sZipFileName);
      DirectoryInfo clsSubDirectory = new DirectoryInfo(sSubDirectory);
      string sMsg;
      string sTitle;

      // Check whether the subdirectory exist or not
      // And is the directory empty or not
      if (Directory.Exists(sSubDirectory) && ((clsSubDirectory.GetFiles().Length + clsSubDirectory.GetDirectories().Length) != 0))
      {
        sMsg = string.Format(Resources.String_Msg_Subdirectory_Exist, prjVarFileName);
        sTitle = Resources.String_Title_Error;
        ShowError(sMsg, sTitle);
        return 2;
      }

      // Clears any empty leftover directory and recreates it, so extraction always starts in an
      // empty folder.
      DeleteDirectoryRecursively(sSubDirectory);
      Directory.CreateDirectory(sSubDirectory);

      if (!UnzipFolder(sZipFileNamePath, sSubDirectory, password, null))
      {
        // Partial output is removed so a later call does not find a non-empty directory and return
        // 2.
        DeleteDirectoryRecursively(sSubDirectory);
        return 1;
      }
      return 0;
    }
  }
}
