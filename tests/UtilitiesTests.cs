/*
 * Tests the Utilities library in-process. It covers registry values written and read back, the
 * checks for whether the Librarian and Google Desktop are installed, the event log wrapper, and
 * the SQL that FileDetails builds for full and incremental updates. The queries run through
 * DBManager with the SqlCe provider against the catalog that InstallLibrarian lays down. The
 * expected file names therefore come from that catalog's content.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Briderex.DesktopSearchAssistant.Update;
using Briderex.DesktopSearchAssistant.Utilities;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void Registry_values_are_read_back_and_deleting_them_spares_InstallDir()
        {
            TestMachine.InstallLibrarian();
            BriderexRegistry.DeleteRegistrySettings();
            Assert.False(BriderexRegistry.IsRegistryInstalled());

            BriderexUtilities.InstallRegistry();
            Assert.True(BriderexRegistry.IsRegistryInstalled());
            // InstallRegistry stores the install folder with a trailing separator.
            Assert.Equal(TestMachine.InstallFolder + Path.DirectorySeparatorChar, BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.HostApplicationDataDirectory.ToString()));
            // Written with the integer overload and read back below with ReadIntegerKeyValue.
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString(), 42);
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), "success");
            Assert.Equal(42, BriderexRegistry.ReadIntegerKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString()));
            Assert.Equal("success", BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString()));

            BriderexRegistry.DeleteRegistrySettings();
            Assert.False(BriderexRegistry.IsRegistryInstalled());
            // Once the settings are deleted, reading one of them gives null rather than throwing.
            Assert.Null(BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString()));
            // InstallDir is written by the Librarian's install script into the work folder, and
            // DeleteRegistrySettings leaves it in place.
            Assert.Equal(Path.Combine(TestMachine.Work, "Librarian"), BriderexRegistry.ReadKeyValue("InstallDir"));
        }

        [Fact]
        public void Prerequisites_are_installed_only_where_their_exe_is_in_the_registered_folder()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            Assert.True(BriderexUtilities.BriderexLibrarianInstalled());
            Assert.True(BriderexUtilities.GoogleDesktopInstalled());

            // The Librarian's registry entry stays, but its exe is gone; the check must then
            // report it as not installed.
            File.Delete(Path.Combine(TestMachine.Work, "Librarian", "Briderex.exe"));
            TestMachine.RemoveGoogleDesktop();
            Assert.False(BriderexUtilities.BriderexLibrarianInstalled());
            Assert.False(BriderexUtilities.GoogleDesktopInstalled());
        }

        [Fact]
        public void Event_log_entries_are_written_read_and_cleared()
        {
            BriderexEventLog.GetEventLog.Clear();
            BriderexEventLog.WriteInfo("information entry");
            BriderexEventLog.WriteError("error entry");

            EventLogEntry[] entries = BriderexEventLog.GetEventLog.Entries.Cast<EventLogEntry>().ToArray();
            // Entries come back oldest first, in the order they were written.
            Assert.Equal(new[] { "information entry", "error entry" }, entries.Select(e => e.Message));
            Assert.Equal(EventLogEntryType.Error, entries[1].EntryType);

            BriderexEventLog.GetEventLog.Clear();
            Assert.Equal(0, BriderexEventLog.GetEventLog.Entries.Count);
        }

        [Fact]
        public void The_updates_queries_read_every_file_or_only_those_of_media_caught_after_the_date()
        {
            TestMachine.InstallLibrarian();
            FileDetails fileDetails = new FileDetails();

            Assert.Equal(new[] { "budget.xls", "itinerary.txt", "pier.jpg", "sunset.jpg" }, ReadNames(fileDetails.GetSQLQuery(UpdateExtent.Full, DateTime.Now)).OrderBy(n => n));
            // Holiday Photos was caught in August 2009, Work Backup in March 2010.
            Assert.Equal(new[] { "budget.xls" }, ReadNames(fileDetails.GetSQLQuery(UpdateExtent.Incremental, new DateTime(2010, 1, 1))));
            // Worked through the dates: 1 January 2010 falls between the two catch dates, so only
            // Work Backup's file budget.xls is read. At 09:00 on 15 March 2010 no medium was
            // caught later, so nothing is read.
            Assert.Empty(ReadNames(fileDetails.GetSQLQuery(UpdateExtent.Incremental, new DateTime(2010, 3, 15, 9, 0, 0))));
        }

        private static string[] ReadNames(string query)
        {
            // Disposing the manager at the end of the using block ends its use of the catalog.
            using (IDBManager manager = new DBManager(DataProvider.SqlCe))
            {
                // The catalog path is quoted inside the connection string.
                manager.ConnectionString = string.Format("Data Source =\"{0}\"", TestMachine.Catalog);
                manager.Open();
                manager.ExecuteReader(CommandType.Text, query);
                var names = new System.Collections.Generic.List<string>();
                while (manager.DataReader.Read())
                {
                    // Column 0 of both queries is the file name.
                    names.Add((string)manager.DataReader.GetValue(0));
                }
                return names.ToArray();
            }
        }
    }
}
