/*
 * Makes sure the event source is registered to the configured log before building any handle to
 * it. It then writes information and error entries through a fresh EventLog on the local machine
 * each time. RemoveWindowsEventLog deletes the whole log when it exists.
 */
using System.Diagnostics;
using Briderex.DesktopSearchAssistant.Utilities.Properties;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    /// <summary>
    /// The assistant's own Windows event log, named Settings.EventLogName.
    /// </summary>
    public static class BriderexEventLog
    {
        public static EventLog GetEventLog
        {
            get
            {
                SetUpWindowsEventLog();
                // The "." machine name selects the local computer.
                return new EventLog(Settings.Default.EventLogName, ".", Settings.Default.EventLogSource);
            }
        }

        public static void SetUpWindowsEventLog()
        {
            if (!EventLog.SourceExists(Settings.Default.EventLogSource))
            {
                // Guarded by SourceExists, because CreateEventSource throws for a source that is
                // already registered.
                EventLog.CreateEventSource(Settings.Default.EventLogSource, Settings.Default.EventLogName);
            }
        }

        public static void RemoveWindowsEventLog()
        {
            if (EventLog.Exists(Settings.Default.EventLogName))
            {
                EventLog.Delete(Settings.Default.EventLogName);
            }
        }

        public static void WriteInfo(string message)
        {
            GetEventLog.WriteEntry(message, EventLogEntryType.Information);
        }

        public static void WriteError(string message)
        {
            GetEventLog.WriteEntry(message, EventLogEntryType.Error);
        }
    }
}
