/*
 * Runs the setup wizard through WizardDriver against prepared machine states. It checks the page
 * the wizard lands on, its labels, and the side effects of each path: installing the service,
 * manual full and incremental updates, uninstalling, the error log page, and Back and Cancel.
 * Machine state is built with TestMachine, UpdateTests, ServiceTests and the Utilities calls.
 * DialogCloser, given a DialogResult or none, wraps the clicks that open message boxes, and its
 * Texts are checked afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.Utilities;
using Xunit;

namespace Briderex.DesktopSearchAssistant.Tests
{
    public class WizardTests
    {
        private static readonly string Components = Path.Combine(TestMachine.Work, "GoogleDesktop", "index", "components");

        [Fact]
        public void The_first_page_follows_the_machines_state()
        {
            TestMachine.InstallLibrarian();
            TestMachine.RemoveGoogleDesktop();
            ServiceTests.RemoveService();
            using (WizardDriver driver = new WizardDriver())
            {
                // Google Desktop is missing, so the wizard opens on the prerequisites page.
                Assert.Equal("PagePrereqsNotInstalled", driver.PageName);
            }

            TestMachine.InstallGoogleDesktop();
            using (WizardDriver driver = new WizardDriver())
            {
                // Both programs are present and no service is installed, so the wizard opens on
                // the normal start page.
                Assert.Equal("PageNormalStart", driver.PageName);
            }

            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceTests.ServiceExe));
            using (WizardDriver driver = new WizardDriver())
            {
                // An installed service, even one that is stopped, sends the wizard to the
                // service-loaded page.
                Assert.Equal("PageServiceLoaded", driver.PageName);
            }
            // Removes the service again so that later tests start without it.
            ServiceTests.RemoveService();
        }

        [Fact]
        public void The_prerequisites_page_names_what_is_missing_and_RunAnyway_goes_on()
        {
            TestMachine.InstallLibrarian();
            TestMachine.RemoveGoogleDesktop();
            ServiceTests.RemoveService();
            using (WizardDriver driver = new WizardDriver())
            {
                Assert.Equal("Briderex Librarian is installed.", driver.Control<Label>("briderexLabel").Text);
                Assert.StartsWith("Google Desktop is not installed.", driver.Control<Label>("googleLabel").Text);
                // While a prerequisite is missing, the next button reads Finish; checking
                // RunAnyway turns it back into Next and lets the wizard go on.
                Assert.Equal("&Finish", driver.Button("next").Text);

                driver.Check("checkBoxRunAnyway");
                Assert.Equal("&Next >", driver.Button("next").Text);
                driver.Click("next");
                Assert.Equal("PageNormalStart", driver.PageName);
            }
        }

        [Fact]
        public void Installing_the_automatic_service_registers_the_plugin_and_starts_the_service()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            BriderexRegistry.DeleteRegistrySettings();
            ServiceTests.RemoveService();
            try
            {
                using (WizardDriver driver = new WizardDriver())
                {
                    // From the normal start page, the default choice leads to the ready-to-install
                    // page.
                    driver.Click("next");
                    Assert.Equal("PageReadyToInstall", driver.PageName);
                    driver.Click("next");
                    Assert.Equal("PageInstall", driver.PageName);
                    // The install runs while the wizard shows PageInstall, so the test pumps
                    // messages until the completed page appears.
                    driver.WaitForPage("PageInstallCompleted");

                    Assert.Equal("The automatic update service is installed and running.", driver.Control<Label>("goodByeLabel").Text);
                    Assert.True(BriderexRegistry.IsRegistryInstalled());
                    // One component file means the install also registered the plugin.
                    Assert.Single(Directory.GetFiles(Components));
                    Assert.True(BriderexUtilities.WindowsServiceRunning());
                }
            }
            finally
            {
                ServiceTests.RemoveService();
            }
        }

        [Fact]
        public void A_manual_update_indexes_the_catalog_fully_or_incrementally_and_restarts_a_running_service()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            TestMachine.RunProgram("Briderex.DesktopSearchAssistant.Update.exe", "-register");
            BriderexUtilities.InstallRegistry();
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceTests.ServiceExe));
            BriderexEventLog.GetEventLog.Clear();
            BriderexUtilities.StartWindowsService();
            // The service must be watching before the wizard runs, so the update's handling of a
            // running service is what gets tested.
            ServiceTests.WaitForEntry("has started watching the Briderex Librarian catalog");
            try
            {
                using (WizardDriver driver = new WizardDriver())
                {
                    driver.Click("next");
                    Assert.Equal("PageManualUpdate", driver.PageName);
                    // InstallRegistry alone records no update, so the page reports that none has
                    // been made.
                    Assert.Equal("Google Desktop has not been updated from the Briderex Librarian catalog yet.", driver.Control<Label>("lastUpdateLabel").Text);
                    driver.Check("radioButtonFull");
                    driver.Click("next");
                    driver.WaitForPage("PageManualUpdateCompleted");

                    Assert.Equal("Google Desktop was updated successfully.", driver.Control<Label>("goodByeLabel").Text);
                    Assert.Equal("4 files were indexed.", driver.Control<Label>("numRecordsLabel").Text);
                    Assert.True(BriderexUtilities.WindowsServiceRunning());
                    // The stop entry shows that the wizard stopped the service for the update; the
                    // assertion above shows it was running again afterwards.
                    ServiceTests.WaitForEntry("The Desktop Search Assistant Service has stopped.");
                }
            }
            finally
            {
                // The service is removed before the incremental part, so that part runs with no
                // service.
                ServiceTests.RemoveService();
            }

            // The new medium is dated a minute after the full update, so the incremental update
            // indexes only letter.doc and the label reads 1.
            UpdateTests.AddMediumCaughtNow();
            using (WizardDriver driver = new WizardDriver())
            {
                driver.Check("radioButtonImmediateUpdate");
                driver.Click("next");
                // The label reports the date and extent of the full update made just above.
                Assert.StartsWith("The last update was made on " + DateTime.Now.ToString("yyyy-MM-dd"), driver.Control<Label>("lastUpdateLabel").Text);
                Assert.EndsWith(" and was a full update.", driver.Control<Label>("lastUpdateLabel").Text);
                driver.Click("next");
                Assert.Equal("PageManualUpdateIncremental", driver.PageName);
                driver.WaitForPage("PageManualUpdateCompleted");
                Assert.Equal("1 files were indexed.", driver.Control<Label>("numRecordsLabel").Text);
            }

            // An Update program that cannot be started shows a failure, not the last success.
            string update = Path.Combine(TestMachine.InstallFolder, "Briderex.DesktopSearchAssistant.Update.exe");
            // With the Update program moved away, the wizard cannot start it; the finally block
            // moves it back so that later tests find it.
            File.Move(update, update + ".moved");
            try
            {
                using (DialogCloser dialogs = new DialogCloser())
                using (WizardDriver driver = new WizardDriver())
                {
                    driver.Check("radioButtonImmediateUpdate");
                    driver.Click("next");
                    // The same two clicks as the incremental run above, this time ending at a
                    // start that fails.
                    driver.Click("next");
                    driver.WaitForPage("PageManualUpdateCompleted");
                    Assert.Equal("The update of Google Desktop failed.", driver.Control<Label>("goodByeLabel").Text);
                    // The failure is also reported in a message box, whose text DialogCloser
                    // recorded.
                    Assert.Contains(dialogs.Texts, t => t.Contains("Problem initiating update process"));
                }
            }
            finally
            {
                File.Move(update + ".moved", update);
            }
        }

        [Fact]
        public void Uninstalling_removes_the_plugin_the_service_and_the_registry_settings()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            TestMachine.RunProgram("Briderex.DesktopSearchAssistant.Update.exe", "-register");
            BriderexUtilities.InstallRegistry();
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceTests.ServiceExe));
            BriderexUtilities.StartWindowsService();

            using (WizardDriver driver = new WizardDriver())
            {
                driver.Check("radioButtonUninstall");
                driver.Click("next");
                Assert.Equal("PageUninstall", driver.PageName);
                driver.WaitForPage("PageUninstallCompleted");

                // The uninstall path must leave no component file, no service and no Briderex
                // settings.
                Assert.Empty(Directory.GetFiles(Components));
                Assert.False(BriderexUtilities.WindowsServiceExists());
                Assert.False(BriderexRegistry.IsRegistryInstalled());
            }
        }

        [Fact]
        public void The_error_log_lists_the_entries_and_the_check_box_clears_them()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            TestMachine.Run("InstallUtil.exe", TestMachine.Quote(ServiceTests.ServiceExe));
            BriderexEventLog.GetEventLog.Clear();
            BriderexEventLog.WriteError("first problem");
            BriderexEventLog.WriteInfo("second note");
            try
            {
                using (WizardDriver driver = new WizardDriver())
                {
                    driver.Check("radioButtonEventLog");
                    driver.Click("next");
                    Assert.Equal("PageErrorLog", driver.PageName);
                    // Each entry is shown on its own line, oldest first, ending in ": " followed
                    // by its message.
                    string[] lines = driver.Control<TextBox>("eventMessages").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(2, lines.Length);
                    Assert.EndsWith(": first problem", lines[0]);
                    Assert.EndsWith(": second note", lines[1]);

                    driver.Check("checkBoxClearMessages");
                    // Checking the box clears the event log and the text box at once, without any
                    // further click.
                    Assert.Equal(string.Empty, driver.Control<TextBox>("eventMessages").Text);
                    Assert.Empty(Messages());

                    driver.Click("back");
                    driver.Click("next");
                    // When the page is reopened with an empty log, it shows a placeholder sentence
                    // instead of an empty box.
                    Assert.Equal("There are no messages.", driver.Control<TextBox>("eventMessages").Text);

                    // Unchecking the box clears nothing.
                    BriderexEventLog.WriteInfo("third note");
                    // Set directly because driver.Check can only set Checked to true.
                    driver.Control<CheckBox>("checkBoxClearMessages").Checked = false;
                    Assert.Contains("third note", Messages());
                }
            }
            finally
            {
                ServiceTests.RemoveService();
            }
        }

        [Fact]
        public void Back_returns_to_the_previous_page_and_Cancel_closes_only_when_confirmed()
        {
            TestMachine.InstallLibrarian();
            TestMachine.InstallGoogleDesktop();
            ServiceTests.RemoveService();
            using (WizardDriver driver = new WizardDriver())
            {
                Assert.False(driver.Button("back").Enabled);
                driver.Click("next");
                Assert.Equal("PageReadyToInstall", driver.PageName);
                driver.Click("back");
                Assert.Equal("PageNormalStart", driver.PageName);
                Assert.False(driver.Button("back").Enabled);

                using (DialogCloser dialogs = new DialogCloser(DialogResult.No))
                {
                    driver.Click("cancel");
                    // Answering No to the close question keeps the wizard open.
                    Assert.Contains("Close the Assistant", dialogs.Texts[0]);
                }
                Assert.True(driver.Wizard.Visible);

                using (new DialogCloser(DialogResult.Yes))
                {
                    driver.Click("cancel");
                }
                Assert.False(driver.Wizard.Visible);
            }
        }

        private static string[] Messages()
        {
            // Written with explicit Enumerable calls because this file has no using directive for
            // System.Linq.
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<EventLogEntry>(BriderexEventLog.GetEventLog.Entries), e => e.Message));
        }
    }
}
