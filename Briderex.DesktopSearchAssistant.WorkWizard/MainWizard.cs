using System;
using System.ComponentModel;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.Utilities;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    /// <summary>
    /// Main program. Notice that this class is simply a customization of a general framework
    /// that is useful for using wizard-like interfaces when we need to maintain control of the
    /// underlying program. If this is not a concern, simpler approaches are possible.
    /// </summary>
    public class MainWizard : BaseWizard
    {
        #region PUBLIC

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainWizard()
        {
            // Runs first so the layout mode is set before the first page and logo are assigned.
            this.InitializeComponent();

            // The starting page depends on the machine's state: missing prerequisites win over
            // everything, then whether the service is registered decides between the install path
            // and the maintenance path.
            this.FirstPageName = GetFirstPage();

            this.Logo = Properties.Resources.briderexLogo;

            // Closing the wizard asks the user for confirmation instead of closing at once.
            this.AllowClose = Enums.AllowClose.Ask;

            this.Text = Properties.Resources.MainWizardText;

            //-- Initialize pages

            this.LoadPages += new EventHandler(MainWizard_LoadPages);
        }

        #endregion

        #region PRIVATE

        /// <summary>
        /// Returns a key that must match a name registered in MainWizard_LoadPages; the three keys
        /// returned here are all registered there.
        /// </summary>
        private string GetFirstPage()
        {
            // check for dependencies
            if (!BriderexUtilities.BriderexLibrarianInstalled() || !BriderexUtilities.GoogleDesktopInstalled())
            {
                // Either missing dependency sends the user here, even when the service already
                // exists.
                return "PagePrereqsNotInstalled";
            }
            // check for service
            else if (!BriderexUtilities.WindowsServiceExists())
            {
                return "PageNormalStart";
            }

            return "PageServiceLoaded";
        }

        #region Dispose(Boolean)

        /// <summary>
        /// Release the managed resources used by this MainWizard component.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only
        /// unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is only created by designer code, so it can still be null here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region MainWizard_LoadPages(Object, EventArgs)
        /// <summary>
        /// Load the custom pages for this wizard.
        /// </summary>
        /// <param name="sender">The object raising this event.</param>
        /// <param name="e">This event's data.</param>
        void MainWizard_LoadPages(object sender, EventArgs e)
        {
            // Each name is the key used for navigation, so it must match the string that other
            // code uses to reach the page and be unique within this list.
            AddPage("PageNormalStart", new PageNormalStart());
            AddPage("PageReadyToInstall", new PageReadyToInstall());
            AddPage("PageManualUpdate", new PageManualUpdate());
            AddPage("PageManualUpdateFull", new PageManualUpdateFull());
            AddPage("PageManualUpdateIncremental", new PageManualUpdateIncremental());
            AddPage("PageManualUpdateCompleted", new PageManualUpdateCompleted());
            AddPage("PageInstall", new PageInstall());
            AddPage("PageInstallCompleted", new PageInstallCompleted());
            AddPage("PageServiceLoaded", new PageServiceLoaded());
            AddPage("PagePrereqsNotInstalled", new PagePrereqsNotInstalled());
            AddPage("PageUninstall", new PageUninstall());
            AddPage("PageUninstallCompleted", new PageUninstallCompleted());
            AddPage("PageErrorLog", new PageErrorLog());
        }
        #endregion

        #region IContainer components
        private IContainer components = null;
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Initialize this MainWizard.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // MainWizard
            this.Name = "MainWizard";
            this.PageLayout = Enums.PageLayout.ExteriorPage;
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
