using System;
using System.Collections.Generic;

namespace qualelia.Utility
{
    public class ClientPath 
    {
        /// <summary>
        /// The root always ends in a backslash, because GetAbsolutePath joins it to relative paths
        /// by plain concatenation.
        /// </summary>
        static ClientPath()
        {
            rootPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            rootPath += "\\qualelia\\qualeliaLab\\";
        }


        static string rootPath;
        /// <summary>
        /// return a path relative to rootpath
        /// </summary>
        /// <param name="absPath">absolute path</param>
        /// <returns>absPath if not inside the rootpath, else the path relative to the rootpath</returns>
        public static string GetRelativePath(String absPath)
        {
            if (absPath == null)
                return null;

            // Case-sensitive and matched anywhere, not only at the start; only the first
            // occurrence is removed, so root + "cfg\\a.xml" gives "cfg\\a.xml".
            int index = absPath.IndexOf(ClientPath.rootPath);
            if (index > -1)
            {
                return absPath.Remove(index, ClientPath.rootPath.Length);
            }
            else
            {
                return absPath;
            }
        }

        /// <returns>if no path return rootpath, if relative path, add rootpath, else return the path as is</returns>
        public static string GetAbsolutePath(String relPath)
        {
            if (relPath == null)
                return null;

            if (relPath.Length == 0)
            {
                return ClientPath.rootPath;
            }
            else if ((relPath.IndexOf(':') != -1) || (relPath[0] == '\\'))
            {
                return relPath;
            }
            else //relative path
            {
                return ClientPath.rootPath + relPath;
            }

        }

        /// <summary>
        /// The root path is the root of the read write folder on the local machine
        /// </summary>
        public static string SetRootPath(string path)
        {
            // Throws on null. The trailing backslash keeps the concatenation in GetAbsolutePath
            // valid.
            if (!path.EndsWith("\\"))
            {
                rootPath = path + "\\";
            }
            else
            {
                rootPath = path;
            }
            return rootPath;
        }
    }
}
