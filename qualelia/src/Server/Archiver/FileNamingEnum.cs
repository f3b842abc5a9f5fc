/*
 * Combinable archive file-name parts; Default is Base | Index, value 3.
 */
using System;

namespace qualelia.Server.Archiver
{
    [FlagsAttribute]
    public enum FileNamingEnum
    {
        None = 0,
        Base = 1,
        Index = 2,
        Date = 4,
        Techno = 8,
        Default = Base | Index
    }
}
