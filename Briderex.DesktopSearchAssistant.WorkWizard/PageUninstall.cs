/*
 * Runs the uninstall as a wizard page. When the page is shown, DoWork runs three steps in order on
 * a thread-pool thread: unregistering the plugin, removing the Windows service and deleting the
 * registry settings. Each step is in its own try, so a failure is shown and the next step still
 * runs. The label and progress bar change on the UI thread through Invoke-marshalling helpers. The
 * completion callback moves the wizard to PageUninstallCompleted.
 */
using System;
using System.Windows.Forms;
using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    public partial class PageUninstall : BasePage
    {
        public PageUninstall()
        {
            InitializeComponent();
            InitializeThisPage();
        }

        private void InitializeThisPage()
        {
            Description.Text = Resources.PageUninstall_Description;
            PageDescription = Description.Text;
            PageTitle = Resources.PageUninstall_Title;
            removeLabel.Text = Properties.Resources.PageUninstall_LabelText;
            ShowPage += PageUninstall_ShowPage;
        }

        #region Event Handlers
        private void PageUninstall_ShowPage(object sender, ShowPageEventArgs e)
        {
            // DoWork runs on a thread-pool thread, and DoneRemoving is called when it returns. No
            // state object is passed.
            MethodInvoker invoker = DoWork;
            invoker.BeginInvoke(DoneRemoving, null);
        }
        #endregion

        private void DoWork()
        {
            // Three items with the default Step of 10 give Maximum 30.
            BeginRemovingItems(3);
            RemovingItem(Resources.PageUninstall_UnregisterPlugin);
            try
            {
                BriderexProcesses.UnregisterPlugin();
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to unregister plugin.\n\n{0}", e.Message));
            }
            // The pauses differ by step, at 1000, 500 and 300 ms. They only delay the bar's
            // advance and keep each label visible.
            System.Threading.Thread.Sleep(1000);
            RemovedItem();
            
            RemovingItem(Resources.PageUninstall_RemoveService);
            try
            {
                RemoveService();
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to remove service.\n\n{0}", e.Message));
            }
            System.Threading.Thread.Sleep(500);
            RemovedItem();

            RemovingItem(Resources.PageUninstall_RemoveRegistry);
            try
            {
                BriderexRegistry.DeleteRegistrySettings();
            }
            catch(Exception e)
            {
                MessageBox.Show(string.Format("Error: Unable to delete registry settings.\n\n{0}", e.Message));
            }
            System.Threading.Thread.Sleep(300);
            RemovedItem();
        }

        /// <summary>
        /// Does nothing when the service is not installed. Otherwise it stops the service before
        /// deleting it.
        /// </summary>
        private static void RemoveService()
        {
            if(BriderexUtilities.WindowsServiceExists())
            {
                BriderexUtilities.StopWindowsService();
                BriderexUtilities.DeleteWindowsService();
            }
        }

        /// <summary>
        /// When called from the worker, InvokeRequired is true, so the method calls itself
        /// synchronously on the UI thread through a matching delegate. The other helpers below work
        /// the same way.
        /// </summary>
        private void BeginRemovingItems(int items)
        {
            if(InvokeRequired)
            {
                IntDelegate d = BeginRemovingItems;
                Invoke(d, new object[] { items });
            }
            else
            {
                progress.Maximum = items * progress.Step;
                progress.Value = 0;
            }
        }

        private void RemovingItem(string item)
        {
            if(InvokeRequired)
            {
                StringDelegate d = RemovingItem;
                Invoke(d, new object[] { item });
            }
            else
            {
                removeItem.Text = item;
            }
        }

        private void RemovedItem()
        {
            if(InvokeRequired)
            {
                MethodInvoker d = RemovedItem;
                Invoke(d, new object[] { });
            }
            else
            {
                progress.PerformStep();
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then sets NextPage before MoveNext so the wizard goes to
        /// PageUninstallCompleted.
        /// </summary>
        private void DoneRemoving(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                AsyncCallback d = DoneRemoving;
                Invoke(d, new object[] { result });
            }
            else
            {
                NextPage = "PageUninstallCompleted";
                Wizard.MoveNext();
            }
        }
    }
}
