/*
 * Tests the Update program by running it under mono with its command-line switches. It then checks
 * what the program leaves behind: files in the Google Desktop index folders, the protocol key
 * under HKEY_CLASSES_ROOT, and the Briderex registry values. IndexFullCatalog is the shared setup,
 * also used by ServiceTests and, through AddMediumCaughtNow, by WizardTests. It lays down a fresh
 * catalog and index, registers the plugin and runs a full update. AddMediumCaughtNow inserts a
 * medium dated after that update, so a following incremental update picks up exactly one new file.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using Briderex.DesktopSearchAssistant.Utilities;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    public class UpdateTests
    {
        private const string Update = "Briderex.DesktopSearchAssistant.Update.exe";

        public static string LookForText
        {
            // Read from the Update program's own config file in the install folder, so the tests
            // look for whatever text that file names as the sign of a finished update.
            get { return ConfigurationManager.OpenExeConfiguration(Path.Combine(TestMachine.InstallFolder, Update)).AppSettings.Settings["UpdateProcessLookForText"].Value; }
        }

        [Fact]
        public void Register_records_the_component_and_the_protocol_and_unregister_removes_both()
        {
            TestMachine.InstallGoogleDesktop();
            // Registering the plugin puts one file into this folder and unregistering takes it
            // out, so the file count shows the registration state.
            string components = Path.Combine(TestMachine.Work, "GoogleDesktop", "index", "components");

            TestMachine.RunProgram(Update, "-register");
            Assert.Single(Directory.GetFiles(components));
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(@"Briderex\shell\open\command"))
            {
                // The open command is the quoted ProtocolHelper path followed by a quoted "%1", so
                // the briderex URL that is opened reaches the helper as one argument.
                Assert.Equal("\"" + Path.Combine(TestMachine.InstallFolder, "Briderex.DesktopSearchAssistant.ProtocolHelper.exe") + "\" \"%1\"", command.GetValue(""));
            }

            TestMachine.RunProgram(Update, "-unregister");
            Assert.Empty(Directory.GetFiles(components));
            // Unregistering removes the whole Briderex key, not just the command beneath it.
            Assert.Null(Registry.ClassesRoot.OpenSubKey("Briderex"));
        }

        [Fact]
        public void A_full_update_indexes_every_file_and_an_incremental_one_only_the_newly_caught_medium()
        {
            IndexFullCatalog();

            // One .txt page per indexed file; the catalog the Librarian script installs holds four
            // files.
            string[] pages = Directory.GetFiles(TestMachine.IndexedEvents, "*.txt").Select(File.ReadAllText).ToArray();
            Assert.Equal(4, pages.Length);
            string sunset = pages.Single(p => p.Contains("title: sunset.jpg"));
            // Media values encode spaces as plus signs (Holiday+Photos, Box+3), while the
            // parameter names keep theirs (Media Title); Size is the file's byte count.
            Assert.Contains("uri: briderex://d/sunset.jpg?Media Title=Holiday+Photos&Media Type=CD-ROM&Media Slot=Box+3&Size=1234567&", sunset);
            Assert.Contains("&ID=10000000-0000-0000-0000-000000000004&", sunset);
            Assert.Contains("<b>Comments: </b>Sunset over the bay<br>", sunset);
            Assert.Contains("native_size: 1234567", sunset);
            Assert.Contains("last_modified_time: 2009-08-12 20:15:00Z", sunset);
            Assert.Contains("thumbnail_format: image/jpeg", sunset);
            // Single asserts that this index holds exactly one thumbnail; it is checked as a 109
            // by 75 JPEG.
            using (Image thumbnail = Image.FromFile(Directory.GetFiles(TestMachine.IndexedEvents, "*.thumbnail").Single()))
            {
                Assert.Equal(new Size(109, 75), thumbnail.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, thumbnail.RawFormat.Guid);
            }
            // RegFilesIndexed holds the count of the latest run (4 here, 1 after the incremental
            // update below), not a running total.
            Assert.Equal(4, BriderexRegistry.ReadIntegerKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString()));
            Assert.Equal("full", BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegUpdateExtent.ToString()));
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd "), BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegLastUpdateDate.ToString()));
            Assert.Equal("success", BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString()));

            AddMediumCaughtNow();
            // Runs the incremental update and checks its output for the same completion text that
            // the full update printed.
            Assert.Contains(LookForText, TestMachine.RunProgram(Update, "-update incremental"));
            // The first four names in sorted order are taken to be the full update's pages, so
            // this relies on the new page's file name sorting after them.
            string[] newPages = Directory.GetFiles(TestMachine.IndexedEvents, "*.txt").OrderBy(f => f).Skip(4).Select(File.ReadAllText).ToArray();
            Assert.Single(newPages);
            Assert.Contains("title: letter.doc", newPages[0]);
            Assert.Equal(1, BriderexRegistry.ReadIntegerKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString()));
            Assert.Equal("incremental", BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegUpdateExtent.ToString()));
        }

        [Fact]
        public void Usage_is_printed_for_no_or_an_unknown_switch_and_wrong_update_arguments_index_nothing()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            // The plugin is registered first, so a missing events folder below can come only from
            // the rejected arguments.
            TestMachine.RunProgram(Update, "-register");

            Assert.Contains("Usage:", TestMachine.RunProgram(Update, ""));
            Assert.Contains("Usage:", TestMachine.RunProgram(Update, "-sideways"));
            // "-update" with no extent is reported as one argument given.
            Assert.Contains("but 1 arguments were given", TestMachine.RunProgram(Update, "-update"));
            Assert.Contains("\"sometimes\" is not an update extent", TestMachine.RunProgram(Update, "-update sometimes"));
            // None of the rejected calls created the events folder, so nothing was indexed.
            Assert.False(Directory.Exists(TestMachine.IndexedEvents));
        }

        [Fact]
        public void Without_Google_Desktop_the_program_says_it_is_not_running()
        {
            TestMachine.InstallLibrarian();
            // Only Google Desktop's registry key is removed. With it gone, -register reports that
            // Google Desktop is not running, and -update reports the service as stopped.
            TestMachine.RemoveGoogleDesktop();

            Assert.Contains("Google Desktop is not running: start it", TestMachine.RunProgram(Update, "-register"));
            Assert.Contains("Google Desktop reported a problem: The Google Desktop service is stopped.", TestMachine.RunProgram(Update, "-update full"));
        }

        [Fact]
        public void A_file_on_no_medium_is_indexed_with_the_others()
        {
            // The second-to-last value, which AddMediumCaughtNow fills with a media id, is NULL
            // here, so this node belongs to no medium. It has the same parent as the other nodes
            // and a size of 10.
            IndexFullCatalog("INSERT INTO Node VALUES ('10000000-0000-0000-0000-000000000050', '10000000-0000-0000-0000-000000000001', 0, 'loose.txt', '', '', " +
                "'2011-01-01 00:00:00', '2011-01-01 00:00:00', '2011-01-01 00:00:00', 10, NULL, NULL);");

            string[] pages = Directory.GetFiles(TestMachine.IndexedEvents, "*.txt").Select(File.ReadAllText).ToArray();
            Assert.Equal(5, pages.Length);
            // With no medium, the URI carries no Media fields and begins directly with Size.
            Assert.Contains("uri: briderex://d/loose.txt?Size=10&", pages.Single(p => p.Contains("title: loose.txt")));
        }

        /// <summary>
        /// A fresh catalog, changed by the given SQL if any, and index, the plugin registered and
        /// a full update run.
        /// </summary>
        public static void IndexFullCatalog(string catalogChange = null)
        {
            TestMachine.InstallLibrarian();
            // The optional SQL runs after the Librarian script has created the catalog and before
            // Google Desktop is installed, so the full update indexes the changed catalog.
            if (catalogChange != null)
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + TestMachine.Catalog))
                {
                    connection.Open();
                    new SqliteCommand(catalogChange, connection).ExecuteNonQuery();
                }
            }
            TestMachine.InstallGoogleDesktop();
            // Clearing the Briderex settings makes the full update's registry values the only ones
            // present.
            BriderexRegistry.DeleteRegistrySettings();
            TestMachine.RunProgram(Update, "-register");
            // The full update must print the config's completion text, or the setup fails here
            // rather than in the calling test.
            Assert.Contains(LookForText, TestMachine.RunProgram(Update, "-update full"));
        }

        public static void AddMediumCaughtNow()
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + TestMachine.Catalog))
            {
                connection.Open();
                // One command inserts three rows: a medium, a Letters node pointing at it, and
                // letter.doc under that node (its parent id is the Letters node's id).
                // ServiceTests relies on the three rows arriving as one write.
                SqliteCommand command = new SqliteCommand(
                    "INSERT INTO Media VALUES ('20000000-0000-0000-0000-000000000009', 'Letters', 'CD-R', 'Box 4', @caught);" +
                    "INSERT INTO Node VALUES ('10000000-0000-0000-0000-000000000090', '10000000-0000-0000-0000-000000000001', 1, 'Letters', '', '', " +
                    "'2011-01-01 00:00:00', '2011-01-01 00:00:00', '2011-01-01 00:00:00', 0, '20000000-0000-0000-0000-000000000009', NULL);" +
                    "INSERT INTO Node VALUES ('10000000-0000-0000-0000-000000000091', '10000000-0000-0000-0000-000000000090', 0, 'letter.doc', '', '', " +
                    "'2011-01-01 00:00:00', '2011-01-01 00:00:00', '2011-01-01 00:00:00', 300, '20000000-0000-0000-0000-000000000009', NULL);", connection);
                // A medium caught a minute after the last update.
                command.Parameters.AddWithValue("@caught", DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss"));
                command.ExecuteNonQuery();
            }
        }
    }
}
