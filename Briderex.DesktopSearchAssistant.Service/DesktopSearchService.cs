using System;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Timers;
using System.Threading;
using Briderex.DesktopSearchAssistant.Utilities;

namespace Briderex.DesktopSearchAssistant.Service
{
    // **********************************************************************
    // 
    //  Windows Service Application 
    //      Use of FileSystemWatcher to monitor changes to the mobile SDF file        
    //      Starts the update application when the file changes
    // 
    // **********************************************************************
    public class DesktopSearchService : ServiceBase
    {
        /// <summary>
        /// Static, yet reset on every SetFileSystemWatcherDetails call.
        /// </summary>
        private static string briderexPath;
        private static string briderexFilter;

        private int timeSpanAllowed;
        private int sleepTime;

        private IContainer components = null;
        private FileSystemWatcher fileSystemWatcher;
        
        public DesktopSearchService()
        {
            InitializeComponent();
        }

        // *******************************************************************
        // Entry point - run the service
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new DesktopSearchService() };
            ServiceBase.Run(ServicesToRun);
        }

        // *******************************************************************
        // Messages written into the EventLog
        // *******************************************************************
        string logModifiedMessage = string.Empty;
        string logDeletedMessage = string.Empty;
        string logOnStartMessage = string.Empty;
        string logOnStopMessage = string.Empty;
        string logOnPauseMessage = string.Empty;
        string logOnContinueMessage = string.Empty;

        /// <summary>
        /// Set when the service object is created, so changes within TimeSpanAllowed seconds of
        /// construction are ignored too.
        /// </summary>
        DateTime lastChangeTime = System.DateTime.Now;

        // *******************************************************************
        /// <summary>
        /// FileSystemWatcher parameters have been moved into a seperate method
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Messages must be loaded before the watcher is enabled, since a change event can log
            // right away.
            SetLogMessageStrings();
            SetFileSystemWatcherDetails();

            BriderexEventLog.WriteInfo(logOnStartMessage);
        }

        // *******************************************************************
        // Handle a stop - stop the file watcher events from continuing
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        protected override void OnStop()
        {            
            BriderexEventLog.WriteInfo(logOnStopMessage);
            fileSystemWatcher.EnableRaisingEvents = false;
        }

        // *******************************************************************
        // Handle a pause - stop the file watcher events from continuing
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        protected override void OnPause()
        {
            BriderexEventLog.WriteInfo(logOnPauseMessage);
            fileSystemWatcher.EnableRaisingEvents = false;
        }

        // *******************************************************************
        // Handle a resume - re-enable the file watcher
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        protected override void OnContinue()
        {
            BriderexEventLog.WriteInfo(logOnContinueMessage);
            // Re-reads the settings and re-enables events, which also resumes watching after a
            // deletion had switched it off.
            SetFileSystemWatcherDetails();
        }

        // *******************************************************************
        // After writing to the EventLog the update application is started
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {            
            TimeSpan check = System.DateTime.Now.Subtract(lastChangeTime);

            // Only changes more than TimeSpanAllowed seconds after the last handled change act.
            // With 30, a change handled at 10:00:00 blocks one at 10:00:20, and a change at
            // 10:00:31 acts again.
            if (check.TotalSeconds > timeSpanAllowed)
            {
                // SleepTime is in milliseconds and blocks the thread raising this event;
                // lastChangeTime is updated only after this wait.
                Thread.Sleep(sleepTime);

                // Created and Deleted fall through without action; only Changed launches the
                // update.
                switch (e.ChangeType)
                {
                    // take action only when the file is changed
                    case WatcherChangeTypes.Created:
                    case WatcherChangeTypes.Deleted:
                    case WatcherChangeTypes.Created | WatcherChangeTypes.Deleted:
                        break;
                    case WatcherChangeTypes.Changed:
                        // use changes to the database as indicators that the mobile client is ready to be re-synched with the host PC
                        
                        lastChangeTime = System.DateTime.Now;

                        // enter EventLog infomation
                        BriderexEventLog.WriteInfo(logModifiedMessage);

                        // Get the host application's data directory from the registry
                        string hostPath = BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.HostApplicationDataDirectory.ToString());
                        // The registry value is joined by plain concatenation, so it must end with
                        // a directory separator.
                        string hostFilename = hostPath+ ConfigurationManager.AppSettings["UpdateExecutable"];
                        string hostArgs = ConfigurationManager.AppSettings["UpdateArguments"];

                        ProcessStartInfo startinfo = new ProcessStartInfo();
                        startinfo.FileName = hostFilename;
                        startinfo.Arguments = hostArgs;
                        startinfo.WindowStyle = ProcessWindowStyle.Hidden;

                        // The program starts with a hidden window and is not waited on. One that
                        // cannot be started is logged, and the service goes on watching.
                        try
                        {
                            using (Process.Start(startinfo))
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            BriderexEventLog.WriteError(hostFilename + ": " + ex.Message);
                        }

                        break;
                }
            }
        }

        // *******************************************************************
        // what happens if the file on mobile is deleted accidentally
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        private void fileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            BriderexEventLog.WriteError(logDeletedMessage);
            // Watching stays off after a deletion until OnContinue or a restart re-enables it
            // through SetFileSystemWatcherDetails.
            fileSystemWatcher.EnableRaisingEvents = false;
        }

        // *******************************************************************
        // Read the timing settings from the config file and watch the local data folder
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        private void SetFileSystemWatcherDetails()
        {
            // int.Parse throws if either setting is missing or not a whole number, which makes
            // OnStart or OnContinue fail.
            timeSpanAllowed = int.Parse(ConfigurationManager.AppSettings["TimeSpanAllowed"]);
            sleepTime = int.Parse(ConfigurationManager.AppSettings["SleepTime"]);

            briderexPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Briderex");
            briderexFilter = "BriderexCE.sdf";

            // Setting Path throws if the folder does not exist, so the service cannot start until
            // it is there.
            fileSystemWatcher.Path = briderexPath;
            fileSystemWatcher.Filter = briderexFilter;
            fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
            // This replaces the LastWrite-only filter from the line above and from
            // InitializeComponent, so attribute, access, security and size changes also raise
            // Changed.
            fileSystemWatcher.NotifyFilter = (NotifyFilters.Attributes | NotifyFilters.CreationTime | NotifyFilters.DirectoryName | NotifyFilters.FileName | NotifyFilters.LastAccess | NotifyFilters.LastWrite | NotifyFilters.Security | NotifyFilters.Size);
            fileSystemWatcher.EnableRaisingEvents = true;
        }

        // *******************************************************************
        // Configure a strings from resource file for writing into the EventLog
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        private void SetLogMessageStrings()
        {
            logModifiedMessage = Properties.Resources.EventLogModifiedMessage;
            logDeletedMessage = Properties.Resources.EventLogDeletedMessage;
            logOnStartMessage = Properties.Resources.EventLogOnStartMessage;
            logOnStopMessage = Properties.Resources.EventLogOnStopMessage;
            logOnPauseMessage = Properties.Resources.EventLogOnPauseMessage;
            logOnContinueMessage = Properties.Resources.EventLogOnContinueMessage;
        }

        // *******************************************************************
        // Clean up any resources being used.
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // *******************************************************************
        // ServiceName generally matches the project name in terms of the service properties window
        // 
        // PARAMETERS	:   
        // RETURNS		:   None.
        // *******************************************************************
        private void InitializeComponent()
        {
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            // 
            // fileSystemWatcher
            // 
            // 
            // The event handlers to be attached to the file watcher that has been previously defined
            //      fileSystemWatcher_Deleted()
            //      fileSystemWatcher_Changed()
            //      
            this.fileSystemWatcher.EnableRaisingEvents = true;
            // we are watching the LastWrite for appropriate action when a file changes
            this.fileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Deleted);
            this.fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);

            this.CanShutdown = true;
            this.ServiceName = "Briderex.DesktopSearchAssistant.Service";
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
        }
    }
}
