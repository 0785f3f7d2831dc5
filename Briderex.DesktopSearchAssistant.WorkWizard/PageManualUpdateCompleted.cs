/*
 * Final page of a manual update. Each time the page is shown, it reads
 * Settings.UpdateProcessResult. If the value equals the success message, it shows the success text
 * and the number of records indexed, read from the registry. Any other value shows the failure
 * text and clears the count.
 */
using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    public partial class PageManualUpdateCompleted : BaseExteriorPage
    {
        public PageManualUpdateCompleted()
        {
            InitializeComponent();
            InitializeThisPage();
        }

        private void InitializeThisPage()
        {
            Description.Text = Properties.Resources.PageManualUpdateCompleted_Description;
            // IsFinished, together with NextPage set to FinishPage, makes this the wizard's last
            // page.
            IsFinished = true;
            NextPage = FinishPage;
            PageDescription = Description.Text;
            PageTitle = Properties.Resources.PageManualUpdateCompleted_Title;
            ShowPage += PageManualUpdateCompleted_ShowPage;
            // These texts are placeholders until ShowPage replaces them from the saved result.
            goodByeLabel.Text = Properties.Resources.PageManualUpdateCompleted_Success;
            numRecordsLabel.Text = "0";
        }

        #region Event Handlers
        private void PageManualUpdateCompleted_ShowPage(object sender, ShowPageEventArgs e)
        {
            var settings = new Settings();
            // This is an exact string match against the resource that PageManualUpdateFull saves
            // on success. An unset or different value takes the failure branch.
            if (settings.UpdateProcessResult == Resources.MessageOnSuccess)
            {
                goodByeLabel.Text = Resources.PageManualUpdateCompleted_Success;
                // The count is read only on success, so a failed update never queries the registry
                // here.
                numRecordsLabel.Text = GetNumberOfRecordsIndexed();
            }
            else
            {
                goodByeLabel.Text = Resources.PageManualUpdateCompleted_Failure;
                numRecordsLabel.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// The count comes from the registry value RegistryKeys.RegFilesIndexed, which the Update
        /// program writes, and is placed into the {0} slot of the message template.
        /// </summary>
        private static string GetNumberOfRecordsIndexed()
        {
            int recordsIndexed = BriderexRegistry.ReadIntegerKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString());
            return string.Format(Resources.PageManualUpdateCompleted_MessageTemplate, recordsIndexed);
        }
    }
}
