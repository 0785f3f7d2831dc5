/*
 * Runs as an installer that setup tooling picks up through RunInstaller(true). Install removes any
 * existing Windows service, then sets up the event log; Uninstall removes the service, plugin
 * registration, registry settings and event log before the base class finishes. Each step has its
 * own try block with an empty catch, so a failing step never stops later steps or fails the setup.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System;
using Briderex.DesktopSearchAssistant.Utilities;

namespace Briderex.DesktopSearchAssistant.CustomAction
{
    [RunInstaller(true)]
    public partial class BriderexCustomAction : Installer
    {
        public BriderexCustomAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base installation runs first, then the service cleanup and event log steps.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            try
            {
                //
                // If the windows service exists, stop it and
                // delete it
                //
                if (BriderexUtilities.WindowsServiceExists())
                {
                    // Stopping comes before deleting, so the service is not running when it is
                    // removed.
                    BriderexUtilities.StopWindowsService();
                    BriderexUtilities.DeleteWindowsService();
                }
            }
            catch (System.Exception)
            {
            }           

            // Runs even if removing the old service threw, because that exception was swallowed
            // above.
            try
            {
                //
                // Set up the windows event log
                //
                BriderexEventLog.SetUpWindowsEventLog();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// All teardown runs before base.Uninstall, which is called last.
        /// </summary>
        public override void Uninstall(IDictionary savedState)
        {

            try
            {
                //
                // If the windows service exists, stop it and
                // delete it
                //
                if (BriderexUtilities.WindowsServiceExists())
                {
                    BriderexUtilities.StopWindowsService();
                    BriderexUtilities.DeleteWindowsService();
                }
            }
            catch (System.Exception)
            {
            }

            // An exception here still lets the registry and event log steps run.
            try
            {
                //
                // Unregister the plugin
                //
                BriderexProcesses.UnregisterPlugin();
            }
            catch (System.Exception)
            {
            }

            //
            // Delete the registry settings
            //
            try
            {
                BriderexRegistry.DeleteRegistrySettings();
            }
            catch (System.Exception)
            {
            }

            //
            // Remove the windows event log
            //
            try
            {
                BriderexEventLog.RemoveWindowsEventLog();
            }
            catch (System.Exception)
            {
            }
            
            // Reached even if every step above failed, since all their exceptions are swallowed.
            base.Uninstall(savedState);
        }
    }
}
