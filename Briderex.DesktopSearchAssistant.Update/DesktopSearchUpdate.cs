/*
 * Runs one update pass that copies catalog rows from the local SQL CE database into the desktop
 * search index. The constructor checks the arguments, the Librarian install and the registry, then
 * reads the last update time. Bad input sets ShutDown, and the caller must test it before calling
 * ReadAndIndex. ReadAndIndex feeds each row through one reused FileDetails to GoogleIndexer, then
 * records the run's time, extent, file count and outcome in the registry.
 */
using System;
using System.Globalization;
using System.IO;
using Briderex.DesktopSearchAssistant.Update.Properties;
using System.Configuration;
using System.Data;
using Briderex.DesktopSearchAssistant.Update.GoogleDesktop;
using Briderex.DesktopSearchAssistant.Utilities;

namespace Briderex.DesktopSearchAssistant.Update
{
	public enum UpdateExtent
	{
		Full,
		Incremental,
		Unknown
	}

	public class DesktopSearchUpdate
	{
        /// <summary>
        /// These values are written to the RegUpdateMessage registry key: unknown while a run is in
        /// progress, then success or failure once it ends.
        /// </summary>
        const String successMessage = "success";
        const String failureMessage = "failure";
        const String unknownMessage = "unknown";
        /// <summary>
        /// The catalog is the SQL CE .sdf file, as the connection string built below names it.
        /// </summary>
        DataProvider databaseProvider = DataProvider.SqlCe;
		private DateTime dateOfLastUpdate;
		/// <summary>
		/// Captured in the constructor, before the query runs, and stored as the next run's last
		/// update date.
		/// </summary>
		private DateTime dateOfThisUpdate;
		private UpdateExtent updateExtent = UpdateExtent.Unknown;
		/// <summary>
		/// Set by ShutDownMessage; except for a wrong argument count, the constructor carries on
		/// after it is set, so callers rely on ShutDown to skip ReadAndIndex.
		/// </summary>
		private bool shutDown;
		/// <summary>
		/// Set when reading or indexing throws; it chooses failure over success in the registry
		/// message.
		/// </summary>
		private bool problems;
		private int numberOfFilesIndexed = 0;

		/// <summary>
		/// args[0] is the switch that selected this mode and args[1] is the extent, so exactly two
		/// entries are required.
		/// </summary>
		public DesktopSearchUpdate(String[] args)
		{
			if (args.GetLength(0) != 2)
			{
				ShutDownMessage(String.Format(Resources.IncorrectNumArgs, args.GetLength(0)));
				return;
			}
			updateExtent = CheckExtentOfUpdate(args[1]);
            if (!BriderexUtilities.BriderexLibrarianInstalled())
            {
                BriderexEventLog.WriteError("Cannot perform update as Briderex Librarian not installed");
                // Ends the process with exit code 1, so none of the later registry steps run.
                Environment.Exit(1);
            }
            // but just install the registry if it is not already installed (e.g. just after librarian installaion)
            if (!BriderexRegistry.IsRegistryInstalled())
            {
                BriderexUtilities.InstallRegistry();
            }
			GetValuesFromRegistry();
			dateOfThisUpdate = DateTime.Now;
            // Marks the run as in progress; if reading or indexing throws, this unknown value
            // stays because neither UpdateRegistry nor ReportOnSuccessOrFailure is reached.
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), unknownMessage);
		}

		public bool ShutDown
		{
			get { return shutDown; }
		}
		
		public void ReadAndIndex()
		{
            IDBManager manager = new DBManager(databaseProvider);
            GetConnectionString(manager);

			FileDetails fileDetails = new FileDetails();
			// For Incremental, the query keeps only media caught after dateOfLastUpdate.
			String SQLQuery = fileDetails.GetSQLQuery(updateExtent, dateOfLastUpdate);
            try
            {
                // Open the database and execute the query
                manager.Open();
                manager.ExecuteReader(CommandType.Text, SQLQuery);

                while (manager.DataReader.Read())
                {
                    // The same FileDetails is overwritten for every row before it is indexed.
                    fileDetails.InsertDetails(manager.DataReader);
                    GoogleIndexer.IndexFile(fileDetails);
                    numberOfFilesIndexed++;
                }
                BriderexEventLog.WriteInfo(String.Format(Resources.IndexedNFilesMessage, numberOfFilesIndexed));
                // Reached only when every row was read and indexed without an exception.
                UpdateRegistry();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                BriderexEventLog.WriteError(Resources.ExceptionMessage + e.Message);
                problems = true;
                // Rethrown after logging, so ReportOnSuccessOrFailure below runs only when no
                // exception occurred.
                throw;
            }
            finally
            {
                manager.Dispose();
            }
 
            ReportOnSuccessOrFailure();
		}
 
		private void GetValuesFromRegistry()
		{
            String rawTimeString = BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegLastUpdateDate.ToString());
            // Expects the pattern that the "u" format in UpdateRegistry writes; any other text in
            // the key makes ParseExact throw a FormatException.
            DateTime localTime = DateTime.ParseExact(rawTimeString, "yyyy-MM-dd HH:mm:ssZ", CultureInfo.InvariantCulture);
            DateTime utcTime = localTime.ToUniversalTime();
            // A last update at or after the current time flags a shutdown, but the value is still
            // kept.
            dateOfLastUpdate = CheckLastUpdateDate(utcTime);
        }

		private void UpdateRegistry()
		{
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegLastUpdateDate.ToString(), dateOfThisUpdate.ToString("u"));
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateExtent.ToString(), updateExtent.ToString().ToLower());
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString(), numberOfFilesIndexed);
            if (!problems)
            {
                BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), successMessage);
            }
            else
            {
                BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), failureMessage);
            }
 		}

		private static void GetConnectionString(IDBManager dbManager)
		{
            // SQLCE database always lives in the same folder
            String databaseLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Briderex\BriderexCE.sdf");
            dbManager.ConnectionString = String.Format("Data Source =\"{0}\"", databaseLocation);
		}

		private void ReportOnSuccessOrFailure()
		{
			if (problems)
			{
				Console.WriteLine(String.Format(Resources.FailureMessage,DateTime.Now));
                BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), failureMessage);
			}
			else
			{
				Console.WriteLine(String.Format(Resources.SuccessMessage,DateTime.Now));
				string result = ConfigurationManager.AppSettings["UpdateProcessLookForText"];
				Console.WriteLine(result);
                BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), successMessage);
			}
		}

		private void ShutDownMessage(String message)
		{
			Console.WriteLine(message);
			BriderexEventLog.WriteError(message);
			shutDown = true;
		}

		private UpdateExtent CheckExtentOfUpdate(String extent)
		{
			// Both sides are lower-cased, so the match ignores case: "FULL" and "Full" both give
			// Full, and anything else flags a shutdown and returns Unknown.
			extent = extent.ToLower();
			if (extent == UpdateExtent.Full.ToString().ToLower())
			{
				return UpdateExtent.Full;
			}
			else if (extent == UpdateExtent.Incremental.ToString().ToLower())
			{
				return UpdateExtent.Incremental;
			}
			ShutDownMessage(String.Format(Resources.InvalidUpdateExtent, extent));
			return UpdateExtent.Unknown;
		}

		private DateTime CheckLastUpdateDate(DateTime lastUpdate)
		{
			// Example: a stored time one hour ahead of now compares as 1, so the run is flagged;
			// an earlier time compares as -1 and passes.
			if (lastUpdate.ToUniversalTime().CompareTo(DateTime.Now) >= 0)
			{
				ShutDownMessage(String.Format(Resources.InvalidLastUpdateDate2, lastUpdate));
			}
			return lastUpdate;
		}

		public static string GetUsageString()
		{
			return  Resources.UsageLine0 + Environment.NewLine +
					Resources.UsageLine1 + Environment.NewLine +
					Resources.UsageLine2 + Environment.NewLine +
					Resources.UsageLine3 + Environment.NewLine +
					Resources.UsageLine4 + Environment.NewLine +
					Resources.UsageLine5 + Environment.NewLine +
					Resources.UsageLine6 + Environment.NewLine +
                    Resources.UsageLine7 + Environment.NewLine;
		}
	}
}
