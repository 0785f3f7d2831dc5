/*
 * Runs the install as a wizard page. When the page is shown, DoWork runs five steps in order on a
 * thread-pool thread: writing the registry, registering the plugin, loading the Windows service,
 * checking the loader's output and starting the service. Each step catches its own exception and
 * shows a message box, so the later steps still run after a failure. The item label and progress
 * bar belong to the UI thread, so the worker changes them only through helpers that marshal with
 * Invoke. The service check saves its verdict in Settings.ServiceInstallResult, and the completion
 * callback moves the wizard to PageInstallCompleted.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    public partial class PageInstall : BasePage
    {
        public PageInstall()
        {
            InitializeComponent();
            InitializeThisPage();
        }

        private void InitializeThisPage()
        {
            Description.Text = Resources.PageInstall_Description;
            PageDescription = Description.Text;
            PageTitle = Resources.PageInstall_Title;
            installLabel.Text = Resources.PageInstall_LabelText;
            // The work starts when ShowPage is raised, not in the constructor, so nothing is
            // installed until the wizard displays this page.
            ShowPage += PageInstall_ShowPage;
        }

        private void PageInstall_ShowPage(object sender, ShowPageEventArgs e)
        {
            // BeginInvoke runs DoWork on a thread-pool thread, which keeps the UI thread free to
            // repaint the progress. DoneInstalling is the completion callback, and no state object
            // is passed.
            MethodInvoker invoker = DoWork;
            invoker.BeginInvoke(DoneInstalling, null);
        }

        private void DoWork()
        {
            // The ProgressBar keeps its default Step of 10, so five items give Maximum 50. Each
            // InstalledItem call then adds 10.
            BeginInstallingItem(5);
            
            InstallingItem(Resources.PageInstall_Progress1InstallRegistry);
            try
            {
                BriderexUtilities.InstallRegistry();
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to install registry.\n\n{0}", e.Message));
            }
            
            // Each step waits 300 ms before the bar advances, so its label stays on screen for at
            // least that long.
            System.Threading.Thread.Sleep(300);
            InstalledItem();

            InstallingItem(Resources.PageInstall_Process2RegisterPlugin);
            try
            {
                BriderexProcesses.RegisterPlugin();
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to register plugin.\n\n{0}", e.Message));
            }
            System.Threading.Thread.Sleep(300);
            InstalledItem();

            InstallingItem(Resources.PageInstall_Progress3LoadingService);
            // The Process is created outside the try because one instance is shared.
            // LoadWindowsService uses it, and CheckStatus in the next step reads its output, so it
            // is disposed only after that check.
            var process = new Process();
            try
            {
                BriderexProcesses.LoadWindowsService(process);
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to load windows service.\n\n{0}", e.Message));
                // The completed page must not show the result of an earlier install.
                Settings settings = new Settings();
                settings.ServiceInstallResult = Resources.MessageOnFailure;
                settings.Save();
            }
            System.Threading.Thread.Sleep(300);
            InstalledItem();

            InstallingItem(Resources.PageInstall_Progress4CheckStatus);
            try
            {
                CheckStatus(process);
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error: Problem checking service process progress.\n\n{0}", e.Message));
            }
            // This runs whether or not CheckStatus threw, because the catch above swallows the
            // exception.
            process.Dispose();
            System.Threading.Thread.Sleep(300);
            InstalledItem();

            InstallingItem(Resources.PageInstall_Progress5StartService);
            try
            {
                // The start is attempted whatever result CheckStatus saved.
                BriderexUtilities.StartWindowsService();
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error: Problem starting service.\n\n{0}", e.Message));
            }
            System.Threading.Thread.Sleep(300);
            InstalledItem();
        }

        /// <summary>
        /// ReadToEnd returns only when the output stream closes, and it comes before WaitForExit so
        /// the child cannot block on a full output pipe. The verdict is whether the output contains
        /// the InstallProcessLookForText app setting. If that setting is missing, Contains throws,
        /// and the caller's catch shows the error.
        /// </summary>
        private static void CheckStatus(Process process)
        {
            string capturedText = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            Settings settings = new Settings();
            string lookFor = System.Configuration.ConfigurationManager.AppSettings["InstallProcessLookForText"];
            if (capturedText.Contains(lookFor))
                settings.ServiceInstallResult = Resources.MessageOnSuccess;
            else
                settings.ServiceInstallResult = Resources.MessageOnFailure;
            settings.Save();
        }

        /// <summary>
        /// Each UI helper follows the same pattern. On the worker thread InvokeRequired is true, so
        /// the method calls itself on the UI thread through a matching delegate. Invoke is
        /// synchronous, so the worker waits until the control has changed.
        /// </summary>
        private void BeginInstallingItem(int items)
        {
            if(InvokeRequired)
            {
                IntDelegate d = BeginInstallingItem;
                Invoke(d, new object[] { items });
            } 
            else
            {
                // Value is reset to 0 so the bar starts empty even if it was advanced before.
                progress.Maximum = items * progress.Step;
                progress.Value = 0;
            }
        }

        private void InstallingItem(string item)
        {
            if(InvokeRequired)
            {
                StringDelegate d = InstallingItem;
                Invoke(d, new object[] { item });
            }
            else
            {
                installItem.Text = item;
            }
        }

        private void InstalledItem()
        {
            if(InvokeRequired)
            {
                MethodInvoker d = InstalledItem;
                Invoke(d, new object[] { });
            }
            else
            {
                // PerformStep adds Step to Value and stops at Maximum.
                progress.PerformStep();
            }
        }

        /// <summary>
        /// Called on the worker thread when DoWork returns, so it first marshals to the UI thread.
        /// NextPage must be set before MoveNext so the wizard goes to PageInstallCompleted.
        /// </summary>
        private void DoneInstalling(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                AsyncCallback d = DoneInstalling;
                Invoke(d, new object[] { result });
            }
            else
            {
                NextPage = "PageInstallCompleted";
                Wizard.MoveNext();
            }
        }
    }
}
