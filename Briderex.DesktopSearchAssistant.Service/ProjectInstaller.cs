using System;

using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

namespace Briderex.DesktopSearchAssistant.Service
{
    /// <summary>
    /// ProjectInstaller holds the code to configure the windows service.
    /// </summary>
    [RunInstaller(true)]                // this is used to perform installation and uninstall
    public class ProjectInstaller : Installer
    {
        private IContainer components = null;
        private ServiceProcessInstaller serviceProcessInstaller;
        private ServiceInstaller serviceInstaller;

        // *******************************************************************
        // Create the installer and set up its components
        // *******************************************************************
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        // *******************************************************************
        // Clean up any resources being used.
        // 
        // PARAMETERS	:   True to release both managed and unmanaged resources; false to release only unmanaged resources.
        // RETURNS		:   None.
        // *******************************************************************
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // *******************************************************************
        // InitializeComponents 
        // *******************************************************************
        private void InitializeComponent()
        {
            this.serviceProcessInstaller = new ServiceProcessInstaller();
            this.serviceInstaller = new ServiceInstaller();

            //
            // serviceProcessInstaller
            //
            this.serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;

            // 
            // serviceInstaller 
            // 
            // Key details - the name and description as shown in windows service manager
            // 
            this.serviceInstaller.Description = "Briderex Librarian - Desktop Search Assistant Service";
            this.serviceInstaller.DisplayName = "Briderex Desktop Search Assistant Service";
            this.serviceInstaller.ServiceName = "Briderex.DesktopSearchAssistant.Service";
            this.serviceInstaller.StartType = ServiceStartMode.Automatic;

            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] { this.serviceProcessInstaller, this.serviceInstaller });

            // Add action to occur after the installation has taken place
            this.AfterInstall += new InstallEventHandler(ProjectInstaller_AfterInstall);
        }

        // *******************************************************************
        //  Actions to be carried out after the service is installed
        //      Modify the service to make windows communicate with the desktop when running. 
        //      Desktop Communication needs to be activated for the service to be able to start the helper application
        // 
        // PARAMETERS	:   See MicroSoft Documentation
        // RETURNS		:   None.
        // *******************************************************************
        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            // Handles start at zero so the finally block can tell which ones were actually
            // obtained; any handle not reached before a throw is skipped.
            int hSCManager = 0;
            int hLockServiceDB = 0;
            int nServiceHandle = 0;
            bool serviceChanged = false;
            // modAPI contain the methods required to modify the service
            try
            {
                // Open the service database
                hSCManager = modAPI.OpenSCManagerA(null, null, modAPI.ServiceControlManagerType.SC_MANAGER_ALL_ACCESS);
                // Any value below 1 is treated as failure, so the lock and open steps never run
                // without a manager handle.
                if (hSCManager < 1)
                    throw new Exception("Unable to open the Services Manager.");
                
                // Lock the service database for updates
                hLockServiceDB = modAPI.LockServiceDatabase(hSCManager);
                if (hLockServiceDB < 1)
                    throw new Exception("Unable to lock the Services Manager.");
                
                // Open the service
                nServiceHandle = modAPI.OpenServiceA(hSCManager, "Briderex.DesktopSearchAssistant.Service", modAPI.ACCESS_TYPE.SERVICE_ALL_ACCESS);
                // The name opened above must stay equal to the ServiceName set in
                // InitializeComponent and in the service class, or this check fails and the
                // install raises.
                if (nServiceHandle < 1)
                    throw new Exception("Unable to open the Service for modification.");

                // Set the service to run in its own process and interact with the desktop
                serviceChanged = modAPI.ChangeServiceConfigA(nServiceHandle, modAPI.ServiceType.SERVICE_WIN32_OWN_PROCESS | modAPI.ServiceType.SERVICE_INTERACTIVE_PROCESS, -1, -1, null, null, 0, null, null, null, null);
                // The -1 values and nulls ask Windows to leave start type, error control, path,
                // account and the other settings unchanged, so the Automatic start type set by the
                // installer survives.
                if (!serviceChanged)
                    throw new Exception("Unable to change the Service settings.");
            }    
            catch (Exception ex)
            {
                // Only the message is carried into the new exception; the finally block still
                // releases whatever handles were obtained.
                throw new Exception(ex.Message);
            }
            finally
            {
                //Must unlock/close the handles
                if (nServiceHandle > 0)
                    modAPI.CloseServiceHandle(nServiceHandle);
                // Release in reverse order of acquisition: service handle, then the lock, then the
                // manager handle the lock was taken on.
                if (hLockServiceDB > 0)
                    modAPI.UnlockServiceDatabase(hLockServiceDB);
                if (hSCManager != 0)
                    modAPI.CloseServiceHandle(hSCManager);
            }
        }
    }
}
