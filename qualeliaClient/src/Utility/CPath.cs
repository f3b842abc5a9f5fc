/*
 * Converts between absolute paths and paths relative to the directory holding this assembly. The
 * static constructor caches that directory once, with a trailing backslash, for both conversions.
 */
using System;
using System.Reflection;
using System.IO;

namespace qualelia.Utility
{
	internal class CPath
	{
		static private string rootPath;
		static CPath()
		{
            rootPath = String.Empty;
			rootPath = Path.GetDirectoryName(typeof(CPath).Assembly.Location);
			rootPath += @"\";
		}

		static internal string GetRelativePath(string absPath)
		{
			string relPath = absPath;
			if (absPath == null || absPath == string.Empty)
				return null;

			// Removes the first occurrence of the root, matched case-sensitively, wherever it
			// appears: with root C:\App\, "C:\App\cfg\a.xml" becomes "cfg\a.xml", and a path
			// without the root is returned unchanged.
			int indexPos = absPath.IndexOf(rootPath);
			if (indexPos > -1)
			{
				relPath = absPath.Remove(indexPos, rootPath.Length);
			}
			return relPath;
		}

		static internal string GetAbsolutePath(string relPath)
		{
			string absPath = relPath;
			if (relPath == null || relPath == string.Empty)
				return null;

			// Any colon or a leading backslash marks the path as absolute; otherwise "cfg\a.xml"
			// becomes "C:\App\cfg\a.xml".
			if (relPath.IndexOf(':') != -1 || relPath[0] == '\\')
				return absPath;
			else
				absPath = rootPath + relPath;
			return absPath;
		}
	}
}
