/*
 * Declares the client rights bit set and a server-side file contract covering local and UNC path
 * conversion, file listing, drive and folder browsing, and path and free-space checks that take
 * credentials; DownloadFile yields an IFileDownload plus its size, the same pair UploadFile
 * accepts.
 */
using System;
using System.Xml.Serialization;

namespace qualelia
{
    /// <summary>
    /// the rights a client can have
    /// </summary>
    [Flags]
    public enum PdaClientRightsFlag
    {
        CloseClient = 1,
        SwitchBetweenLayouts = 2,
        ChangeLayout = 4,
        ChangeServer = 8,
        SaveLayoutOnServer = 0x10,
        ChangePassword = 0x20,

        /// <summary>
        /// Sets every bit below the sign bit except SaveLayoutOnServer: 0x7fffffff &amp; ~0x10
        /// gives 0x7fffffef, so Admin restores that bit and equals All.
        /// </summary>
        AllNonAdmin = 0x7fffffff & ~SaveLayoutOnServer,
        Admin = AllNonAdmin | SaveLayoutOnServer,
        All = 0x7fffffff,
        Local = SaveLayoutOnServer,
    }

    public interface IPdaServerFiles
    {
        string GetUNCPath(string localPath);
        string GetLocalPath(string uncPath);
        ServerFileInfo[] GetFilesInfo(string basePath, string extension);
        IFileDownload DownloadFile(string localFileName, out long fileSize);
        void UploadFile(string destPath, IFileDownload file, long fileSize);
        string[] BrowseForDrives(bool onlyFixed);
        FileSystemEntry[] Browse(string basePath, bool includeFiles);
        bool TestPath(string path, string username, string password, bool bCreatePath, out string errorMsg);

        /// <summary>
        /// return whether freeSpace can be determined for given (new) path
        /// </summary>
        bool GetFreeSpace(string path, string username, string password, out ulong avBytes, out ulong totalBytes);

    }
}
