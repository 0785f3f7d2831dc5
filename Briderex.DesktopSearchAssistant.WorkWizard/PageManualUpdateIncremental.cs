using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    /// <summary>
    /// As PageManualUpdateFull, running an incremental update: only the files of media caught
    /// since the last update are indexed.
    /// </summary>
    public class PageManualUpdateIncremental : PageManualUpdateFull
    {
        public PageManualUpdateIncremental()
        {
            Description.Text = Resources.PageManualUpdateIncr_Description;
            PageDescription = Description.Text;
            PageTitle = Resources.PageManualUpdateIncr_Title;
            updateLabel.Text = Resources.PageManualUpdateIncr_LabelText;
            updateArguments = "-update incremental";
            startText = Resources.PageManualUpdateIncr_Progress2Start;
            checkText = Resources.PageManualUpdateIncr_Progress3Check;
            failureTitle = Resources.PageManualUpdateIncremental_GeneralMessage;
        }
    }
}
