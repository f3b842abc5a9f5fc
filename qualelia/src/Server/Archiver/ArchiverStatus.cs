/*
 * Serializable status snapshot returned by IArchiver.ArchiverStatus. ArchStatus holds a running
 * flag, one ArchiverLevelStatus per level with its file entries, and an ArchiverQdrStatus with
 * per-ML entries. The classes have only public fields and empty constructors, so arrays and
 * strings stay null until set.
 */
using System;

namespace qualelia.Server.Archiver
{
    [Serializable]
    public class ArchStatus
    {
        public bool Running;
        public ArchiverLevelStatus[] Levels;
        public ArchiverQdrStatus QdrLevel;

        public ArchStatus()
        {
        }
    }

    [Serializable]
    public class ArchiverLevelStatus
    {
        public bool Active;
        public string Name;
        public ArchiverFileStatus[] Files;

        public ArchiverLevelStatus()
        {
        }
    }

    [Serializable]
    public class ArchiverFileStatus
    {
        public string FileName;
        public ArchiverFileStatusEnum Status;
        public TimeSpan RecordedTime;

        public ArchiverFileStatus()
        {
        }
    }

    [Serializable]
    public class ArchiverQdrStatus
    {
        public bool Active;
        public bool Synchronized;
        public string LastProductFile;
        /// <summary>
        /// One entry per ML file, each with its own file status and recorded time.
        /// </summary>
        public ArchiverMLStatus[] MLs;
        public string UnitOfLength;

        public ArchiverQdrStatus()
        {
        }
    }

    [Serializable]
    public class ArchiverMLStatus
    {
        public string FileName;
        public ArchiverFileStatusEnum Status;
        public TimeSpan RecordedTime;
        public float CoilID;
        public float Length;

        public ArchiverMLStatus()
        {
        }
    }
}
