using System;
using System.Diagnostics;

namespace qualelia.Logging
{
    /// <summary>
    /// Severity of a log entry, lowest first.
    /// </summary>
    public enum Level
    {
        Debug,
        Verbose,
        Info,
        Warning,
        Exception
    }

    /// <summary>
    /// Writes log entries with time and level to the trace listeners (the console when a debugger
    /// or a listener is attached). Entries below MinimumLevel are dropped.
    /// </summary>
    public static class qualeliaLogger
    {
        public static Level MinimumLevel = Level.Info;

        public static void Log(Level level, string message)
        {
            if (level < MinimumLevel)
                return;
            Trace.WriteLine(String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, message));
        }

        public static void Log(Level level, Exception ex)
        {
            Log(level, ex == null ? String.Empty : ex.ToString());
        }

        public static void LogFormat(Level level, string format, params object[] args)
        {
            if (level >= MinimumLevel)
                Log(level, String.Format(format, args));
        }

        public static void DebugFormat(string format, params object[] args)
        {
            LogFormat(Level.Debug, format, args);
        }
    }
}
