using System;
using Briderex.DesktopSearchAssistant.Update.Properties;
using System.Threading;
using Briderex.DesktopSearchAssistant.Update.GoogleDesktop;
using Briderex.DesktopSearchAssistant.Utilities;

namespace Briderex.DesktopSearchAssistant.Update
{
    /// <summary>
    /// The Google utility (GoogleDesktopU) has three functions:
    /// 1. To register the "source" (i.e. the Briderex Librarian) with the Google API (this only ever needs to be done once).
    /// 2. To unregister the "source" if the user deinstalls the application (since it is no longer needed).
    /// 3. To find any new Briderex entries in the Librarian database and to add them to Google Desktop Search (GDS) 
    /// database.  In order to do this the Utility searches the Librarian database from the time of the last update, 
    /// which it stores in the registry.
    /// </summary>
    
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments, the usage text is printed and the program ends.
            if (args.Length > 0)
            {
                try
                {
                    switch (args[0])
                    {
                        case "-register":
                            // The protocol keys are added only if registering with Google Desktop
                            // succeeds.
                            if (!GoogleIndexer.Register())
                            {
                                // Unable to register, so notify the user and terminate:
                                Console.WriteLine(Resources.RegisterFailureMessage);
                                BriderexEventLog.WriteError(Resources.RegisterFailureMessage);
                                return;
                            }
                            ProtocolRegistry.AddKeys();
                            break;
                        case "-unregister":
                            GoogleIndexer.Unregister();
                            ProtocolRegistry.RemoveKeys();
                            return;
                        case "-update":
                            // Prevent multiple Utilities from running
                            Boolean createdNew;
                            // Named in the Global namespace so the lock covers all sessions. A
                            // second instance sees createdNew false and exits silently. The mutex
                            // is held until the using block ends.
                            using (Mutex mut = new Mutex(true, @"Global\Briderex.DesktopSearchAssistant.Update", out createdNew))
                            {
                                if (createdNew)
                                {
                                    // Only at this stage does the program really go to work 
                                    // Prepare this update
                                    DesktopSearchUpdate desktopSearchUpdate = new DesktopSearchUpdate(args);
                                    // Unless the update is to be shut down (for some reason), proceed with the update:
                                    if (!desktopSearchUpdate.ShutDown)
                                    {
                                        Console.WriteLine("Started: " + DateTime.Now);
                                        desktopSearchUpdate.ReadAndIndex();
                                        Console.WriteLine("Ended: " + DateTime.Now);
                                    }
                                }
                            }
                            break;
                        // Any unrecognised switch falls through to the help text.
                        default:
                        case "--help":
                        case "-help":
                        case "/help":
                        case "-h":
                        case "/h":
                        case "-?":
                        case "/?":
                            Console.WriteLine(DesktopSearchUpdate.GetUsageString());
                            break;
                    }
                }
                catch (GoogleDesktopException ex)
                {
                    switch (ex.GoogleErrorCode)
                    {
                        // Is the Google indexer stopped?  
                        case GoogleDesktopException.GoogleErrorCodes.E_SERVICE_NOT_RUNNING:
                            Console.WriteLine(Resources.ServiceNotRunningMessage);
                            BriderexEventLog.WriteError(Resources.ServiceNotRunningMessage);
                            break;
                        // Is the Google indexer paused?
                        case GoogleDesktopException.GoogleErrorCodes.S_INDEXING_PAUSED:
                            Console.WriteLine(Resources.ServicePausedMessage);
                            BriderexEventLog.WriteError(Resources.ServicePausedMessage);
                            break;
                        // Is the indexer incapacitated for some other reason?
                        default:
                            // This assumes an inner exception is always present; a missing one
                            // would throw from inside the handler.
                            String message = Resources.ServiceErrorMessage + ex.GoogleErrorCode + ": " + ex.InnerException.Message;
                            Console.WriteLine(message);
                            BriderexEventLog.WriteError(message);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(Resources.ServiceErrorMessage + ex.Message);
                    BriderexEventLog.WriteError(Resources.ServiceErrorMessage + ex.Message);
                }
            }
            else
            {
                Console.WriteLine(DesktopSearchUpdate.GetUsageString());
                return;
            }
        }
    }
}
