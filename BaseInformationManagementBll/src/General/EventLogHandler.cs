using System;
using System.Diagnostics;

namespace General
{
    /// <summary>
    /// Writes the screens' caught errors to the system event log (on Mono, its local event log when
    /// MONO_EVENTLOG_TYPE names one). It is called from catch blocks, so it never throws itself.
    /// </summary>
    public class EventLogHandler
    {
        /// <summary>The log that the sources are registered in.</summary>
        public const string LogName = "Application";

        /// <summary>
        /// Writes message as an entry of the given type under source (the callers pass
        /// "Part.Form.Method"), registering the source first when the log does not know it yet.
        /// When the log cannot be written, the entry goes to the trace listeners instead.
        /// </summary>
        public static void WriteLog(string message, EventLogEntryType entryType, string source)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, LogName);
                EventLog.WriteEntry(source, message ?? "", entryType);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(source + ": " + message + " (" + ex.Message + ")", entryType.ToString());
            }
        }
    }
}
