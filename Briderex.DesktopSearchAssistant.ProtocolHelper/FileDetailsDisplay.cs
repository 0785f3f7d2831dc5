/*
 * Shows the details of one catalogued file given as a URI. The host is taken as the file name, and
 * the query's key/value pairs fill the size, date, media and slot labels. The "id" pair starts a
 * walk up the Node table of a local SQL CE database, from that node through each parent, which
 * builds a backslash-joined path, the stored name and up to two icon paths. That path is then
 * split around the media title into the shown path and location. A failure while parsing reports
 * the problem and exits the application.
 */
namespace Briderex.DesktopSearchAssistant.ProtocolHelper
{
	using System;
	using System.IO;
	using System.Data;
	using System.Web;
	using System.Windows.Forms;
	using Briderex.DesktopSearchAssistant.Utilities;

	public partial class FileDetailsDisplay : Form
	{
		/// <summary>
		/// Picks the quoting used by GetSQLQuery; GetFullPath opens its manager with SqlCe
		/// regardless.
		/// </summary>
		private DataProvider databaseProvider = DataProvider.SqlCe;
		/// <summary>
		/// Set once the first non-blank icon is seen, so every later icon goes to lastIconFileName.
		/// </summary>
		private bool firstIconFound = false;
		/// <summary>
		/// Name from the first row read, the node of the "id" pair; it replaces the host name shown
		/// earlier.
		/// </summary>
		private string fileNameOnDb = string.Empty;
		/// <summary>
		/// Value of the "media title" pair, or empty if none came; used to split fullFileDetails.
		/// </summary>
		private string media = string.Empty;
		private string firstIconFileName = string.Empty;
		private string lastIconFileName = string.Empty;
		private string fullFileDetails = string.Empty;
		
		/// <summary>
		/// Titles are set before parsing because ParseUri replaces fileNameLabel's text with
		/// another resource.
		/// </summary>
		public FileDetailsDisplay(string briderexUri)
		{
			this.InitializeComponent();
			this.GetLabelTitles();
			this.ParseUri(briderexUri);
		}
		
		private void GetLabelTitles()
		{
			this.fileDetailsLabel.Text = Properties.Resources.Page_FileDetails;
			this.fileNameLabel.Text = Properties.Resources.Page_FileName;
			this.sizeLabel.Text = Properties.Resources.Page_Size;
			this.lastModifiedLabel.Text = Properties.Resources.Page_LastModified;
			this.mediaTitleLabel.Text = Properties.Resources.Page_MediaTitle;
			this.filePathLabel.Text = Properties.Resources.Page_FilePath;
			this.mediaTypeLabel.Text = Properties.Resources.Page_MediaType;
			this.locationLabel.Text = Properties.Resources.Page_Location;
			this.slotLabel.Text = Properties.Resources.Page_Slot;
			this.insertDiskLabel.Text = Properties.Resources.Page_InsertDisk;
			this.Text = Properties.Resources.Page_Title;
			this.okButton.Text = Properties.Resources.Page_ButtonText;
		}

		/// <summary>
		/// The outer handler catches a malformed URI and reports the raw argument; the inner one
		/// catches query and lookup errors and reports the decoded query.
		/// </summary>
		private void ParseUri(string briderexUri)
		{
			string id = string.Empty;

			try
			{
				Uri url = new Uri(briderexUri);
				try
				{
					this.fileNameLabel.Text = Properties.Resources.FileName;
					this.fileName.Text = url.Host;

					// Remove drops the leading '?', and an empty query throws here. Keys and values
					// are decoded after splitting, so they can carry an encoded '&' or '='.
					string queryString = url.Query.Remove(0, 1);

					string[] queries = queryString.Split('&');
					for (int i = 0; i < queries.GetLength(0) - 1; i++)
					{
				        // "id=abc%26d" splits to "id" and "abc&d". A pair without '=' has no
				        // second element, so keyValue[1] throws into the inner handler.
				        string[] keyValue = Array.ConvertAll(queries[i].Split('='), HttpUtility.UrlDecode);
				        // Keys are lowercased, so "ID" also matches; a later "id" pair replaces an
				        // earlier one.
				        if (keyValue[0].ToLower() == "id")
				        {
				            id = keyValue[1];
				        }
				        else
				        {
				            this.CollectDetails(keyValue[0].ToLower(), keyValue[1]);
				        }
					}

					// Runs after the loop so media is already known when GetPath and GetLocation
					// split the result.
					this.fullFileDetails = this.GetFullPath(id);

					this.filePath.Text = GetPath(this.fullFileDetails, this.media);
					this.fileLocation.Text = GetLocation(this.fullFileDetails, this.media);

				    this.fileName.Text = this.fileNameOnDb;

				    if (this.firstIconFileName.Trim().Length > 0)
				    {
				        this.icon1PictureBox.ImageLocation = this.firstIconFileName;
				    }

				    if (this.lastIconFileName.Trim().Length > 0)
				    {
				        this.icon2PictureBox.ImageLocation = this.lastIconFileName;
				    }
				}
				catch (Exception queryEx)
				{
					ProblemReport.ExceptionMessage(Properties.Resources.ExceptionMessage1A, queryEx.Message, Properties.Resources.ExceptionMessage1B, HttpUtility.UrlDecode(url.Query.Remove(0, 1)));
					this.Close();
					Application.Exit();
				}
			}
			catch (Exception ex)
			{
				ProblemReport.ExceptionMessage(Properties.Resources.ExceptionMessage2A, ex.Message, Properties.Resources.ExceptionMessage2B, briderexUri);
				this.Close();
				Application.Exit();
			}
		}
		
		/// <summary>
		/// "media title", "size" and "media type" must match exactly, while any key containing
		/// "modified" or "slot" matches; other keys are ignored.
		/// </summary>
		private void CollectDetails(string name, string val)
		{
            if (name == "media title")
            {
                this.media = val;
                this.fileMediaTitle.Text = val;
            }
		    if (name == "size")
		    {
		        // "1234567" shows as "1,234,567" with the current culture's separator; "0" shows
		        // as empty under "#,#", and a non-number throws into ParseUri's handler.
		        this.fileSize.Text = long.Parse(val).ToString("#,#");
		    }

		    if (name.Contains("modified"))
		    {
		        this.fileLastModified.Text = val;
		    }
		   
            if (name == "media type")
            {
                this.fileMediaType.Text = val;
            }

		    if (name.Contains("slot"))
            {
                this.fileSlot.Text = val;
            }
		}

		/// <summary>
		/// Keeps the part after the media title and its separator: "Shelf\Disc1\Photos\a.jpg" with
		/// media "Disc1" gives "Photos\a.jpg". A file on no medium has no media title, and keeps
		/// its whole path.
		/// </summary>
		private static string GetPath(string fullFileDetails, string media)
		{
			int mediaIndex = fullFileDetails.IndexOf(media);
			if (media.Length == 0 && fullFileDetails.Length > 0)
			{
				return fullFileDetails;
			}
			// The + 1 skips the backslash that CollectFileNamePath put after the title.
			string filePath = fullFileDetails.Substring(mediaIndex + media.Length + 1);
			return filePath;
		}

		private static string GetLocation(string fullFileDetails, string media)
		{
			int mediaIndex = fullFileDetails.IndexOf(media);
		    // Index 0 (title first) and -1 (not found) both give the bare root name.
		    // "Shelf\Disc1\a.jpg" with media "Disc1" gives "Briderex Librarian\Shelf".
		    if (mediaIndex > 0)
		    {
		        // mediaIndex - 1 drops the backslash before the title.
		        string folders = fullFileDetails.Substring(0, mediaIndex - 1);
		        return @"Briderex Librarian\" + folders;
		    }

		    return "Briderex Librarian";
		}
		
		/// <summary>
		/// Each loop reads one row and moves to its parent, for at most 50 rows. Any exception
		/// shows a message and returns the path collected so far; the manager is disposed either
		/// way.
		/// </summary>
		private string GetFullPath(string startID)
		{
			try
			{
				this.GetDatabaseValuesFromRegistry();
			}
			catch (Exception)
			{
				ShowRegistryProblemMessage();
				Application.Exit();
			}

			IDBManager dbManager = new DBManager(DataProvider.SqlCe);
			GetConnectionString(dbManager);
			string currentID = startID;
			string fullPath = string.Empty;
			
			string currentFileName;
		    bool parentIsRoot;
		    string currentIconFileName;
			try
			{
				dbManager.Open();
				int exitLoop = 0;

				// Post-increment makes exitLoop 1 on the first pass, which marks the row of the
				// starting id.
				while (exitLoop++ < 50)
				{
					var strQuery = this.GetSQLQuery(currentID);
					dbManager.ExecuteReader(CommandType.Text, strQuery);
					dbManager.DataReader.Read();
					string parentID = dbManager.DataReader.GetValue(0).ToString();
					// Column 1 is Node.IsFolder; the walk ends only at a row with a blank ParentID
					// and a true value here.
					parentIsRoot = bool.Parse(dbManager.DataReader.GetValue(1).ToString());
					currentFileName = dbManager.DataReader.GetValue(2).ToString();
					currentIconFileName = dbManager.DataReader.GetValue(3).ToString();
					dbManager.DataReader.Close();
					
					if (exitLoop == 1)
					{
						this.fileNameOnDb = currentFileName;
					}

				    // Prepending builds the path top-down: file "a.jpg", then parent "Photos",
				    // gives "Photos\a.jpg".
				    fullPath = CollectFileNamePath(fullPath, currentFileName);

				    this.CollectIconNames(currentIconFileName);

				    if (parentID.Trim().Length <= 0)
				    {
				        if (parentIsRoot)
				        {
				            break;
				        }
				    }

				    currentID = parentID;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Properties.Resources.ExceptionMessage3);
			}
			finally
			{
				dbManager.Dispose();
			}
			
			return fullPath;
		}

		private static void ShowRegistryProblemMessage()
		{
			var line1 = Properties.Resources.RegistryExceptionMessage1;
			var line2 = Properties.Resources.RegistryExceptionMessage2;
			var message = line1 + Environment.NewLine + line2;
			var title = Properties.Resources.RegistryExceptionTitle;
			MessageBox.Show(message, title);
		}

		private static string CollectFileNamePath(string fullName, string folderName)
		{
			if (fullName.Length <= 0)
			{
				fullName = folderName;
			}
			else
			{
				fullName = folderName + @"\" + fullName;
			}

			return fullName;
		}

		/// <summary>
		/// A null id counts as empty, and single quotes are doubled so the id stays inside the
		/// literal. "1a2b" gives "...WHERE Node.ID ='{1a2b}'"; PostgreSql gets the braces without
		/// quotes.
		/// </summary>
		private string GetSQLQuery(string ID)
		{
			ID = (ID ?? string.Empty).Replace("'", "''");

			var firstPartPostgre = "SELECT Node.ParentID, Node.IsFolder, Node.Name, Node.IconFileName FROM Node WHERE Node.ID =";
			var secondPartPostgre = "}";
			
			var firstPartSqlServerAndMsAccess = "SELECT Node.ParentID, Node.IsFolder, Node.Name, Node.IconFileName FROM Node WHERE Node.ID ='";
			var secondPartSqlServerAndMsAccess = "}'";
			
			if (this.databaseProvider == DataProvider.PostgreSql)
			{
				return firstPartPostgre + "{" + ID + secondPartPostgre;
			}
			
			return firstPartSqlServerAndMsAccess + "{" + ID + secondPartSqlServerAndMsAccess;
		}

		/// <summary>
		/// Blank names are skipped; since the walk goes upward, the last icon kept comes from the
		/// highest ancestor that has one.
		/// </summary>
		private void CollectIconNames(string iconFileName)
		{
		    if (iconFileName.Trim().Length > 0)
		    {
		        if (!this.firstIconFound)
		        {
		            this.firstIconFound = true;
		            this.firstIconFileName = iconFileName;
		        }
		        else
		        {
		            this.lastIconFileName = iconFileName;
		        }
		    }
		}
		
		private void GetDatabaseValuesFromRegistry()
		{
			this.databaseProvider = DataProvider.SqlCe;
		}

		/// <summary>
		/// Points at a fixed .sdf file in the current user's local application data folder.
		/// </summary>
		private static void GetConnectionString(IDBManager dbManager)
		{
            var appFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Briderex");
			var pathToDatabase = Path.Combine(appFolderPath, "BriderexCE.sdf");
			dbManager.ConnectionString = string.Format("Data Source =\"{0}\"", pathToDatabase);
		}
		
		/// <summary>
		/// The designer makes this button both AcceptButton and CancelButton, so Enter and Esc also
		/// close and exit.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			this.Close();
			Application.Exit();
		}
	}
}
