/*
 * Runs an update as a wizard page. When the page is shown, DoWork runs on a thread-pool thread. It
 * stops the Windows service if the service exists and is running, then launches the update process
 * with updateArguments. It reads the process output to decide success and saves the verdict in
 * Settings.UpdateProcessResult, then restarts the service if it had stopped it. The step label and
 * the two-step bar are changed on the UI thread through Invoke-marshalling helpers. DoneUpdating
 * ends the asynchronous call, shows any exception DoWork let through and moves to
 * PageManualUpdateCompleted.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    public partial class PageManualUpdateFull : BasePage
    {
        /// <summary>
        /// What PageManualUpdateIncremental runs and shows instead.
        /// </summary>
        protected string updateArguments = "-update full";
        /// <summary>
        /// DoWork and CheckStatus read these fields only when they run. A derived class that
        /// reassigns them in its constructor therefore changes what this page shows.
        /// </summary>
        protected string startText = Resources.PageManualUpdateFull_Progress2Start;
        protected string checkText = Resources.PageManualUpdateFull_Progress3Check;
        protected string failureTitle = Resources.PageManualUpdateFull_GeneralMessage;

        public PageManualUpdateFull()
        {
            InitializeComponent();
            InitializeThisPage();
        }

        private void InitializeThisPage()
        {
            Description.Text = Resources.PageManualUpdateFull_Description;
            PageDescription = Description.Text;
            PageTitle = Resources.PageManualUpdateFull_Title;
            updateLabel.Text = Resources.PageManualUpdateFull_LabelText;
            ShowPage += PageManualUpdateFull_ShowPage;
        }

        #region Event Handlers
        private void PageManualUpdateFull_ShowPage(object sender, ShowPageEventArgs e)
        {
            MethodInvoker invoker = DoWork;
            // The invoker itself is passed as the async state so DoneUpdating can call EndInvoke
            // on it.
            invoker.BeginInvoke(DoneUpdating, invoker);
        }
        #endregion

        /// <summary>
        /// Two steps give Maximum 20 with steps of 10. A running service is stopped before the
        /// update and restarted afterwards; a service that was not running is left stopped.
        /// </summary>
        private void DoWork()
        {
            BeginUpdatingProgress(2);
            bool serviceIsRunning = false;
            // WindowsServiceRunning is queried only for an installed service, because && stops at
            // the first false.
            if(BriderexUtilities.WindowsServiceExists() && BriderexUtilities.WindowsServiceRunning())
            {
                serviceIsRunning = true;
                BriderexUtilities.StopWindowsService();
            }

            UpdatingProgress(startText);
            // One Process instance is shared: DoUpdate uses it, and CheckStatus then reads its
            // output. It is disposed after that check.
            var process = new Process();
            try
            {
                BriderexProcesses.DoUpdate(process, updateArguments);
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Problem initiating update process.\n\n{0}", e.Message));
                // The completed page must not show the result of an earlier update.
                var settings = new Settings();
                settings.UpdateProcessResult = Resources.MessageOnFailure;
                settings.Save();
            }
            // The bar advances even when starting the update failed.
            UpdatedProgress();

            UpdatingProgress(checkText);
            try
            {
                CheckStatus(process);
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Problem checking service process progress.\n\n{0}", e.Message));
            }
            // This runs after CheckStatus has read the output or has thrown.
            process.Dispose();
            
            // The restart comes after the update process has exited, because CheckStatus waits for
            // it.
            if(serviceIsRunning)
                BriderexUtilities.StartWindowsService();
            UpdatedProgress();
        }

        /// <summary>
        /// This is the same test as the install check, but with UpdateProcessLookForText. On
        /// failure it also passes the whole captured output to ProblemReport.GeneralMessage under
        /// failureTitle. ReadToEnd precedes WaitForExit so the child cannot block on a full output
        /// pipe.
        /// </summary>
        private void CheckStatus(Process process)
        {
            string capturedText = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            var settings = new Settings();
            string lookFor = System.Configuration.ConfigurationManager.AppSettings["UpdateProcessLookForText"];
            if(capturedText.Contains(lookFor))
                settings.UpdateProcessResult = Resources.MessageOnSuccess;
            else
            {
                settings.UpdateProcessResult = Resources.MessageOnFailure;
                ProblemReport.GeneralMessage(failureTitle, capturedText);
            }
            settings.Save();
        }

        /// <summary>
        /// When called from the worker, InvokeRequired is true, so the method calls itself
        /// synchronously on the UI thread through a matching delegate. The helpers below work the
        /// same way.
        /// </summary>
        private void BeginUpdatingProgress(int items)
        {
            if (InvokeRequired)
            {
                IntDelegate d = BeginUpdatingProgress;
                Invoke(d, new object[] { items });
            }
            else
            {
                progress.Maximum = items * progress.Step;
                progress.Value = 0;
            }
        }

        private void UpdatingProgress(string item)
        {
            if (InvokeRequired)
            {
                StringDelegate d = UpdatingProgress;
                Invoke(d, new object[] { item });
            }
            else
            {
                updateItem.Text = item;
            }
        }

        private void UpdatedProgress()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = UpdatedProgress;
                Invoke(d, new object[] { });
            }
            else
            {
                progress.PerformStep();
            }
        }

        /// <summary>
        /// EndInvoke rethrows any exception that escaped DoWork, such as one from stopping or
        /// starting the service. That exception is shown here instead of being lost, and navigation
        /// still happens.
        /// </summary>
        private void DoneUpdating(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                AsyncCallback d = DoneUpdating;
                Invoke(d, new object[] { result });
            }
            else
            {
                try
                {
                    ((MethodInvoker)result.AsyncState).EndInvoke(result);
                }
                catch(Exception e)
                {
                    MessageBox.Show(string.Format("Error: Problem updating.\n\n{0}", e.Message));
                }
                NextPage = "PageManualUpdateCompleted";
                Wizard.MoveNext();
            }
        }
    }
}
