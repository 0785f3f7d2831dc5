/*
 * Confirmation page before installing. It sets the logo, the texts and the navigation, with Next
 * going to PageInstall and Back to PageNormalStart, and does no work of its own.
 */
using System;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    public partial class PageReadyToInstall : BasePage
    {
        public PageReadyToInstall()
        {
            InitializeComponent();
            InitializeThisPage();
        }

        private void InitializeThisPage()
        {
            Logo = Properties.Resources.briderexLogo;
            Description.Text = Properties.Resources.PageReadyToInstall_Description;
            NextPage = "PageInstall";
            PreviousPage = "PageNormalStart";
            PageDescription = Description.Text;
            PageTitle = Properties.Resources.PageReadyToInstall_Title;
            noteLabel1.Text = Properties.Resources.PageReadyToInstall_NoteLabel1;
            noteLabel2.Text = Properties.Resources.PageReadyToInstall_NoteLabel2;
            // The second and third note resources share noteLabel2 on separate lines, so
            // noteLabel3 shows the fourth note.
            noteLabel2.Text += Environment.NewLine;
            noteLabel2.Text += Properties.Resources.PageReadyToInstall_NoteLabel3;
            noteLabel3.Text = Properties.Resources.PageReadyToInstall_NoteLabel4;
            clickNextLabel.Text = Properties.Resources.PageReadyToInstall_LabelText;
        }
    }
}
