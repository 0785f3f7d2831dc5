/*
 * Drives the Windows service in the install folder from start to finish. It installs the service
 * with InstallUtil, starts and stops it, and checks both the service manager's configuration and
 * the entries the service writes to the Briderex event log. The tests share machine state with the
 * other test classes (registry, event log, catalog, index folders), so each test builds its state
 * through TestMachine, UpdateTests and the Utilities calls before acting. The service logs on its
 * own schedule, so WaitFor polls a condition every 200 ms for up to 30 seconds. WaitForEntry and
 * Entries build on it to wait for a given log message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Briderex.DesktopSearchAssistant.Utilities;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    public class ServiceTests
    {
        public const string ServiceName = "Briderex.DesktopSearchAssistant.Service";
        /// <summary>
        /// Public because WizardTests installs the same executable through InstallUtil.
        /// </summary>
        public static readonly string ServiceExe = Path.Combine(TestMachine.InstallFolder, ServiceName + ".exe");
        /// <summary>
        /// The enum member's name is the registry value name; the value itself holds the folder the
        /// service takes the Update program from.
        /// </summary>
        private static readonly string HostFolder = BriderexRegistry.RegistryKeys.HostApplicationDataDirectory.ToString();
        private static readonly string CustomAction = Path.Combine(TestMachine.InstallFolder, "Briderex.DesktopSearchAssistant.CustomAction.dll");

        [Fact]
        public void ProjectInstaller_hands_the_services_settings_to_the_service_manager()
        {
            // Run returns only the printed output, not an exit code, so success is judged by
            // InstallUtil's completion message.
            Assert.Contains("The transacted install has completed.", TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceExe)));

            // sc prints each field padded to a fixed column, so the expected strings below must
            // keep that exact spacing.
            string config = TestMachine.Run("sc", "qc " + ServiceName);
            Assert.Contains("DISPLAY_NAME       : Briderex Desktop Search Assistant Service", config);
            Assert.Contains("DESCRIPTION        : Briderex Librarian - Desktop Search Assistant Service", config);
            Assert.Contains("START_TYPE         : Automatic", config);
            Assert.Contains("SERVICE_START_NAME : LocalSystem", config);
            Assert.True(BriderexUtilities.WindowsServiceExists());
            // Installing alone leaves the service stopped, even though its start type is
            // Automatic.
            Assert.False(BriderexUtilities.WindowsServiceRunning());

            // The uninstall output is not checked; the service's absence afterwards is.
            TestMachine.Run("InstallUtil.exe", "/u " + TestMachine.Quote(ServiceExe));
            Assert.False(BriderexUtilities.WindowsServiceExists());
        }

        [Fact]
        public void The_service_updates_the_index_when_the_catalog_changes_and_stops_watching_when_it_is_deleted()
        {
            // Gives a fresh catalog and a fully indexed copy of it, so a later update can add only
            // the new letter.doc page.
            UpdateTests.IndexFullCatalog();
            BriderexUtilities.InstallRegistry();
            // Clearing the log first means the waits and the Single assertion below see only this
            // run's entries.
            BriderexEventLog.GetEventLog.Clear();
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceExe));
            try
            {
                BriderexUtilities.StartWindowsService();
                // The service writes this once it has set up its watch, so the catalog changes
                // below are not made before the service can see them.
                WaitForEntry("has started watching the Briderex Librarian catalog");
                // Changes within TimeSpanAllowed seconds of the service's start are ignored.
                Thread.Sleep(11000);

                // An Update program that cannot be started is logged, and the service goes on.
                string installFolder = BriderexRegistry.ReadKeyValue(HostFolder);
                // Points the service at a folder that does not exist, so it cannot find the Update
                // program. The trailing separator keeps the format that InstallRegistry writes.
                BriderexRegistry.WriteKeyValue(HostFolder, Path.Combine(TestMachine.Work, "missing") + Path.DirectorySeparatorChar);
                // Touching the catalog's write time is enough for the service to treat it as
                // changed.
                File.SetLastWriteTime(TestMachine.Catalog, DateTime.Now);
                WaitFor(() => Entries().Any(e => e.EntryType == EventLogEntryType.Error));
                Assert.True(BriderexUtilities.WindowsServiceRunning());
                // Restores the real folder before the next change, so the next update can start.
                BriderexRegistry.WriteKeyValue(HostFolder, installFolder);
                BriderexEventLog.GetEventLog.Clear();
                Thread.Sleep(11000);

                // One write of several statements, as the Librarian writes, is one change: one update.
                UpdateTests.AddMediumCaughtNow();
                // Waits until the update triggered by the insert has written the letter.doc page.
                WaitFor(() => PagesOf("letter.doc") > 0);
                // Gives a second, unwanted update time to run and log before counting, so the
                // Single assertion can catch a write that was handled as two changes.
                Thread.Sleep(5000);
                Assert.Single(Entries(), e => e.Message.Contains("The Briderex Librarian catalog has changed"));
                Assert.Equal(1, PagesOf("letter.doc"));

                // Deleting the watched file must be logged, and logged as an error.
                File.Delete(TestMachine.Catalog);
                WaitForEntry("The Briderex Librarian catalog was deleted");
                // Last is used because the message of interest is the most recent entry that
                // contains the text.
                Assert.Equal(EventLogEntryType.Error, Entries().Last(e => e.Message.Contains("was deleted")).EntryType);

                BriderexUtilities.StopWindowsService();
                Assert.False(BriderexUtilities.WindowsServiceRunning());
                // The stop entry may be written after StopWindowsService returns, so it is waited
                // for rather than read at once.
                WaitForEntry("The Desktop Search Assistant Service has stopped.");
            }
            finally
            {
                // Runs even when an assertion fails, so the next test does not start with this
                // service installed or running.
                RemoveService();
            }
        }

        [Fact]
        public void The_custom_action_removes_the_service_on_install_and_everything_on_uninstall()
        {
            UpdateTests.IndexFullCatalog();
            BriderexUtilities.InstallRegistry();
            // With the log removed first, the source checked below exists only if one of the
            // following steps creates it again.
            BriderexEventLog.RemoveWindowsEventLog();
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceExe));
            BriderexUtilities.StartWindowsService();

            // Installing the custom action removes the running service; it does not add anything
            // that WindowsServiceExists sees.
            Assert.Contains("The transacted install has completed.", TestMachine.Run("InstallUtil.exe", TestMachine.Quote(CustomAction)));
            Assert.False(BriderexUtilities.WindowsServiceExists());
            Assert.True(EventLog.SourceExists("Briderex.Desktop.Search.Assistant"));

            // Reinstalls and restarts the service so that the uninstall has a running service to
            // remove.
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceExe));
            BriderexUtilities.StartWindowsService();
            Assert.Contains("The uninstall has completed.", TestMachine.Run("InstallUtil.exe", "/u " + TestMachine.Quote(CustomAction)));
            Assert.False(BriderexUtilities.WindowsServiceExists());
            // An empty components folder means the plugin registration was removed.
            Assert.Empty(Directory.GetFiles(Path.Combine(TestMachine.Work, "GoogleDesktop", "index", "components")));
            Assert.False(BriderexRegistry.IsRegistryInstalled());
            // InstallDir is the Librarian's own value, and the uninstall leaves it in place.
            Assert.NotNull(BriderexRegistry.ReadKeyValue("InstallDir"));
            Assert.False(EventLog.Exists("Briderex.Log"));
        }

        /// <summary>
        /// Stops the service before deleting it when it is running; does nothing when the service
        /// is not installed. Other test classes call this to reset the machine.
        /// </summary>
        public static void RemoveService()
        {
            if (BriderexUtilities.WindowsServiceExists())
            {
                if (BriderexUtilities.WindowsServiceRunning())
                {
                    BriderexUtilities.StopWindowsService();
                }
                BriderexUtilities.DeleteWindowsService();
            }
        }

        private static int PagesOf(string title)
        {
            // Counts the page files whose text contains "title: " followed by the given title.
            // Because Contains is used, PagesOf("letter.doc") would also count a page titled
            // letter.docx.
            return Directory.GetFiles(TestMachine.IndexedEvents, "*.txt").Count(f => File.ReadAllText(f).Contains("title: " + title));
        }

        private static EventLogEntry[] Entries()
        {
            // Copies the entries into an array, so a caller works on one snapshot while the
            // service keeps writing.
            return BriderexEventLog.GetEventLog.Entries.Cast<EventLogEntry>().ToArray();
        }

        public static void WaitForEntry(string text)
        {
            WaitFor(() => Entries().Any(e => e.Message.Contains(text)));
        }

        public static void WaitFor(Func<bool> condition)
        {
            // The condition is checked before the deadline on every pass, so a condition that
            // becomes true at the 30-second mark still passes. Checks are 200 ms apart, which
            // gives about 150 tries.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Holds(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Mono's event log fails to read an entry that the service is writing: that reads as not yet.
        /// </summary>
        private static bool Holds(Func<bool> condition)
        {
            try
            {
                return condition();
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }
    }
}
