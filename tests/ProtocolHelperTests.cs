/*
 * These xUnit tests cover FileDetailsDisplay. Each test indexes a catalog through UpdateTests,
 * takes a file's URI from the page written for that file among TestMachine.IndexedEvents, and
 * reads the form's private labels and controls by reflection. One test checks every field and the
 * OK button. One checks that an ampersand in a media title is kept. One checks that a bad URI and
 * an unknown ID are reported in message boxes and written to the event log.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.ProtocolHelper;
using Briderex.DesktopSearchAssistant.Utilities;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    public class ProtocolHelperTests
    {
        [Fact]
        public void A_search_results_uri_shows_the_files_details_from_the_catalog()
        {
            UpdateTests.IndexFullCatalog();
            using (FileDetailsDisplay form = new FileDetailsDisplay(UriOf("sunset.jpg")))
            {
                form.Show();
                Assert.Equal("sunset.jpg", Text(form, "fileName"));
                // The expected values use the running culture's formats. For example, 1234567
                // formatted with #,# gives 1,234,567 under en-US.
                Assert.Equal(1234567L.ToString("#,#"), Text(form, "fileSize"));
                Assert.Equal(new System.DateTime(2009, 8, 12, 20, 15, 0).ToString(), Text(form, "fileLastModified"));
                Assert.Equal("Holiday Photos", Text(form, "fileMediaTitle"));
                Assert.Equal("CD-ROM", Text(form, "fileMediaType"));
                Assert.Equal("Box 3", Text(form, "fileSlot"));
                Assert.Equal(@"Beach\sunset.jpg", Text(form, "filePath"));
                Assert.Equal(@"Briderex Librarian\Home Catalog", Text(form, "fileLocation"));
                Assert.EndsWith("image.png", Field<PictureBox>(form, "icon1PictureBox").ImageLocation);
                Assert.EndsWith("catalog.png", Field<PictureBox>(form, "icon2PictureBox").ImageLocation);

                Field<Button>(form, "okButton").PerformClick();
                // After the OK click the form must be hidden, even though the using block still
                // holds it.
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void A_media_title_with_an_ampersand_is_shown_whole()
        {
            // The SQL passed to IndexFullCatalog renames both the media and its node from Work
            // Backup to Work & Play. The form is never shown here, and DialogCloser closes any
            // message box it raises.
            UpdateTests.IndexFullCatalog("UPDATE Media SET Name = 'Work & Play' WHERE Name = 'Work Backup'; UPDATE Node SET Name = 'Work & Play' WHERE Name = 'Work Backup';");
            using (new DialogCloser())
            using (FileDetailsDisplay form = new FileDetailsDisplay(UriOf("budget.xls")))
            {
                Assert.Equal("Work & Play", Text(form, "fileMediaTitle"));
                // Drawn as it is, not as a mnemonic.
                Assert.False(Field<Label>(form, "fileMediaTitle").UseMnemonic);
                Assert.Equal("DVD", Text(form, "fileMediaType"));
                Assert.Equal(@"Reports\budget.xls", Text(form, "filePath"));
            }
        }

        [Fact]
        public void A_malformed_uri_or_an_unknown_id_is_reported()
        {
            TestMachine.InstallLibrarian();
            // Clearing the log first means the asserts at the end see only entries written by this
            // test.
            BriderexEventLog.GetEventLog.Clear();

            using (DialogCloser dialogs = new DialogCloser())
            {
                // Each report ends with Application.Exit, whose quit message ends the next loop.
                Application.DoEvents();
                new FileDetailsDisplay("not a uri").Dispose();
                Application.DoEvents();
                new FileDetailsDisplay("briderex://d/gone.txt?Media Title=Lost&Size=1&ID=10000000-0000-0000-0000-0000000000ff&").Dispose();
                // Contains only checks that each text appeared. Neither the number of boxes nor
                // their order is checked.
                Assert.Contains(dialogs.Texts, t => t.Contains("This Briderex search result link is not valid:") && t.Contains("not a uri"));
                Assert.Contains(dialogs.Texts, t => t.StartsWith("Problem reading the Briderex Librarian catalog"));
                Assert.Contains(dialogs.Texts, t => t.Contains("The details of this search result could not be read:") && t.Contains("ID=10000000-0000-0000-0000-0000000000ff"));
            }
            string[] logged = BriderexEventLog.GetEventLog.Entries.Cast<System.Diagnostics.EventLogEntry>().Select(e => e.Message).ToArray();
            Assert.Contains(logged, m => m.Contains("not a uri"));
            Assert.Contains(logged, m => m.Contains("Media Title=Lost"));
        }

        /// <summary>
        /// The URI of the indexed page of the file with the given name.
        /// </summary>
        private static string UriOf(string fileName)
        {
            // Single throws unless exactly one page matches. A title that contains the name also
            // matches, so a second file named sunset.jpg.bak would also hold "title: sunset.jpg"
            // and make the lookup throw.
            string page = Directory.GetFiles(TestMachine.IndexedEvents, "*.txt").Select(File.ReadAllText).Single(p => p.Contains("title: " + fileName));
            // Substring(5) drops the five characters of "uri: ", which leaves the URI as it stands
            // on that line.
            return page.Split('\n').Single(l => l.StartsWith("uri: ")).Substring(5);
        }

        private static string Text(Form form, string field)
        {
            return Field<Label>(form, field).Text;
        }

        private static T Field<T>(Form form, string field)
        {
            // GetField gives null for a missing or renamed field. GetValue then throws
            // NullReferenceException, so the test fails at this line rather than at an assert.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
