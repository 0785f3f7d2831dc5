/*
 * Turns one catalog row at a time into the metadata and thumbnail handed to the desktop indexer.
 * GetSQLQuery builds the SELECT for a full or incremental run. For each row read, InsertDetails
 * overwrites every per-row field from the reader and resamples any thumbnail to a 109 by 75 JPEG.
 * It also rebuilds a URL-style metadata query and an HTML metadata summary. The properties and
 * GetThumbnail then expose the values of the most recently inserted row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web;
using Briderex.DesktopSearchAssistant.Update.Properties;
using Briderex.DesktopSearchAssistant.Update.GoogleDesktop.Schemas;

namespace Briderex.DesktopSearchAssistant.Update
{
	public class FileDetails
	{
		#region SQLQueries
		/// <summary>
		/// Three dialects of one SELECT that return the same thirteen columns in the order
		/// InsertDetails reads them and leave out folder nodes; each ends in a space so GetSQLQuery
		/// can append an AND clause.
		/// </summary>
		private static String SQLQuery_OleDb = "SELECT IIf(IsNull(Node.Name),'Briderex Librarian', Node.Name) AS Name, " +
			"Node.Comments, Node.Created, Node.Modified, Node.Accessed, Node.[Size], Media.Name AS [Media Title], " +
			"Media.MediaType AS [Media Type], Media.SubLocation AS Location, Media.DateCaught AS [Date Caught], " +
			"Node.ID, Node.ThumbnailID, IIf(IsNull(Thumbnail.Image), null, Thumbnail.Image) AS Thumbnail " +
			"FROM (Node " +
			"  LEFT JOIN Media ON Node.MediaID = Media.ID) " +
			"  LEFT JOIN Thumbnail ON Node.ThumbnailID = Thumbnail.ID " +
			"WHERE (((Node.IsFolder) <> True)) ";

		private static String SQLQuery_SqlServer = "SELECT IsNull(Node.Name,'Briderex Librarian') AS Name, " +
			"Node.Comments, Node.Created, Node.Modified, Node.Accessed, Node.[Size], Media.Name AS [Media Title], " +
			"Media.MediaType AS [Media Type], Media.SubLocation AS Location, Media.DateCaught AS [Date Caught], " +
			"Node.ID, Node.ThumbnailID, IsNull(Thumbnail.Image, null) AS Thumbnail " +
			"FROM (Node " +
			"  LEFT JOIN Media ON Node.MediaID = Media.ID) " +
			"  LEFT JOIN Thumbnail ON Node.ThumbnailID = Thumbnail.ID " +
			"WHERE (((Node.IsFolder) <> 1)) ";

		private static String SQLQuery_SqlServerCE = "SELECT Node.Name AS Name, " +
			"Node.Comments, Node.Created, Node.Modified, Node.Accessed, Node.[Size], Media.Name AS [Media Title], " +
			"Media.MediaType AS [Media Type], Media.SubLocation AS Location, Media.DateCaught AS [Date Caught], " +
			"Node.ID, Node.ThumbnailID, Thumbnail.Image AS Thumbnail " +
			"FROM (Node " +
			"  LEFT JOIN Media ON Node.MediaID = Media.ID) " +
			"  LEFT JOIN Thumbnail ON Node.ThumbnailID = Thumbnail.ID " +
			"WHERE (((Node.IsFolder) <> 1)) ";
		#endregion

		#region Private variables
		/// <summary>
		/// These are the bounds DateWithinSQLBounds clamps the last-update date to before it is
		/// written into the SQL Server and CE query text.
		/// </summary>
		private static DateTime SQLEarliest = new DateTime(2000, 1, 1);
		private static DateTime SQLLatest = new DateTime(3000, 12, 31);

		private String protocol = "briderex";
		private String name;
		private String comments;
		private DateTime dateCreated;
		private DateTime dateModified;
		private DateTime dateLastAccessed;
		private String size;
		private String mediaTitle;
		private String mediaType;
		private String subLocation;
		private DateTime dateCaught;
		private String ID;
		private String thumbnailID;
		private Boolean thumbnailExists;
		private String metaInfoQuery;
		private String metaInfoContent;
		private byte[] thumbnailImage;
		#endregion

		public FileDetails()
		{
		}

		/// <summary>
		/// Column order must match the SELECT lists above. The media columns of a node on no medium
		/// come from the LEFT JOIN as nulls, and are read as empty text and DateTime.MinValue.
		/// </summary>
		public void InsertDetails(IDataReader reader)
		{
			#region Retrieving data from IDataReader
			name = (String) reader.GetValue(0);
			comments = (String) reader.GetValue(1);
			dateCreated = reader.GetDateTime(2);
			dateModified = reader.GetDateTime(3);
			dateLastAccessed = reader.GetDateTime(4);
			// ToString turns a DBNull into an empty string, which the Trim checks in the Build
			// methods treat as blank for the media columns.
			size = reader.GetValue(5).ToString();
			mediaTitle = reader.GetValue(6).ToString();
			mediaType = reader.GetValue(7).ToString();
			subLocation = reader.GetValue(8).ToString();
			dateCaught = reader.IsDBNull(9) ? DateTime.MinValue : reader.GetDateTime(9);
			ID = reader.GetValue(10).ToString();
			thumbnailID = reader.GetValue(11).ToString();
			// Find out whether there is a thumbnail
			if (reader.GetValue(12) is DBNull)
			{
				thumbnailExists = false;
				thumbnailImage = null;
			}
			else
			{
				thumbnailExists = true;
				// Null comes back when the column is not a byte array or the bytes cannot be
				// resampled.
				thumbnailImage = GetThumbnailFromDatabase(reader);
				// The thumbnail may be corrupted or empty
				if (thumbnailImage == null)
				{
					thumbnailExists = false;
				}
			}
			// Run last because both builders read the fields set above.
			BuildMetaInfoQuery();
			BuildMetaInfoContent();
			#endregion
		}

		/// <summary>
		/// Scales the image to fit inside Width by Height while keeping its aspect ratio, centres
		/// it on a white canvas of exactly that size and returns JPEG bytes. Example for a 218 by
		/// 100 source into 109 by 75: nPercentW is 0.5 and nPercentH is 0.75, so the width ratio
		/// wins and the image is drawn 109 by 50. destY is (75 - 50) / 2 = 12.5, which
		/// Convert.ToInt16 rounds to even as 12.
		/// </summary>
		private static byte[] FixedSize(byte[] imgPhoto, int Width, int Height)
		{
			try
			{
				MemoryStream memoryStreamIn = new MemoryStream(imgPhoto);
				MemoryStream mStreamOut = new MemoryStream();
				Image fullsizeImage = new Bitmap(memoryStreamIn);

				int sourceWidth = fullsizeImage.Width;
				int sourceHeight = fullsizeImage.Height;

				int sourceX = 0;
				int sourceY = 0;

				int destX = 0;
				int destY = 0;

				float nPercent = 0;
				float nPercentW = ((float) Width / sourceWidth);
				float nPercentH = ((float) Height / sourceHeight);

				// The smaller ratio is the one that fits; the other axis gets the centring offset.
				if (nPercentH < nPercentW)
				{
					nPercent = nPercentH;
					destX = Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
				}
				else
				{
					nPercent = nPercentW;
					destY = Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
				}

				int destWidth = (int) (sourceWidth * nPercent);
				int destHeight = (int) (sourceHeight * nPercent);

				Bitmap bmPhoto = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
				bmPhoto.SetResolution(fullsizeImage.HorizontalResolution, fullsizeImage.VerticalResolution);
			
				Graphics grPhoto = Graphics.FromImage(bmPhoto);
				grPhoto.Clear(Color.White);
				grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
			
				grPhoto.DrawImage(fullsizeImage, 
					new Rectangle(destX,destY,destWidth,destHeight), 
					new Rectangle(sourceX,sourceY,sourceWidth,sourceHeight), 
					GraphicsUnit.Pixel);
				
				bmPhoto.Save(mStreamOut, ImageFormat.Jpeg);
				
				grPhoto.Dispose();
				bmPhoto.Dispose();
				fullsizeImage.Dispose();
				
				return mStreamOut.ToArray();
			}
			catch
			{
				// Any failure, such as bytes that are not a readable image, gives null, which
				// InsertDetails treats as no thumbnail.
				return null;
			}
		}

		/// <summary>
		/// Reads the column by name and resizes it to 109 by 75. A value that is not a byte array
		/// throws InvalidCastException on the cast and yields null, while resampling errors are
		/// already turned into null inside FixedSize.
		/// </summary>
		private static byte[] GetThumbnailFromDatabase(IDataReader reader)
		{
			try
			{
				// Return the image from the database resampled.
				return FixedSize((byte[]) reader["Thumbnail"], 109, 75);
			}
			catch (System.InvalidCastException)
			{
				// There is no thumbnail image, so return a null:
				return null;
			}
		}

		/// <summary>
		/// Builds name=value pairs, each ending in "&amp;", so the result always has a trailing
		/// "&amp;". The media values are URL encoded, so an '&amp;' or '=' in one stays inside it.
		/// Size and LastModified are always included; the other fields only when non-blank.
		/// </summary>
		private void BuildMetaInfoQuery()
		{
			StringBuilder builder = new StringBuilder();
			if (mediaTitle.Trim().Length > 0)
			{
				builder.Append(Resources.File_MediaTitle);
				builder.Append("=");
				builder.Append(HttpUtility.UrlEncode(mediaTitle));
				builder.Append("&");
			}
			if (mediaType.Trim().Length > 0)
			{
				builder.Append(Resources.File_MediaType);
				builder.Append("=");
				builder.Append(HttpUtility.UrlEncode(mediaType));
				builder.Append("&");
			}
			if (subLocation.Trim().Length > 0)
			{
				builder.Append(Resources.File_MediaSlot);
				builder.Append("=");
				builder.Append(HttpUtility.UrlEncode(subLocation));
				builder.Append("&");
			}
			builder.Append(Resources.File_Size);
			builder.Append("=");
			// Size, LastModified and ID are appended without URL encoding.
			builder.Append(size);
			builder.Append("&");

			builder.Append(Resources.File_LastModified);
			builder.Append("=");
			// dateModified.ToString() uses the current culture's default format, so this text
			// varies with machine settings.
			builder.Append(dateModified.ToString());
			builder.Append("&");
			
			if (ID.Trim().Length > 0)
			{
				builder.Append(Resources.File_ID);
				builder.Append("=");
				builder.Append(ID);
				builder.Append("&");
			}

			metaInfoQuery = builder.ToString();
		}
		
		/// <summary>
		/// Builds an HTML fragment of bold label and value lines. Unlike the query, it includes
		/// Comments, and DateCaught is always added, so a node on no medium shows DateTime.MinValue
		/// in "u" form.
		/// </summary>
		private void BuildMetaInfoContent()
		{
			StringBuilder builder = new StringBuilder();
			if (mediaTitle.Trim().Length > 0)
			{
				builder.Append(FormatItem(Resources.File_MediaTitle, mediaTitle));
			}
			if (mediaType.Trim().Length > 0)
			{
				builder.Append(FormatItem(Resources.File_MediaType, mediaType));
			}
			if (comments.Trim().Length > 0)
			{
				builder.Append(FormatItem(Resources.File_Comments, comments));
			}
			if (subLocation.Trim().Length > 0)
			{
				builder.Append(FormatItem(Resources.File_MediaSlot, subLocation));
			}
			builder.Append(FormatItem(Resources.File_DateCaught, dateCaught.ToString("u")));
			builder.Append(FormatItem(Resources.File_Size, size));
			builder.Append(FormatItem(Resources.File_LastModified, dateModified.ToString("u")));

			metaInfoContent = builder.ToString();
		}

		private static string FormatItem(String Title, String Value)
		{
			// Example: a title T and the value 42 give <b>T: </b>42<br>.
			return String.Format("<b>{0}: </b>{1}<br>", Title, Value);
		}

		/// <summary>
		/// A Full run returns the chosen base query unchanged; any other extent, Unknown included,
		/// adds a filter on Media.DateCaught. DATEDIFF(s, DateCaught, last) is negative only when
		/// DateCaught is later, so a medium caught ten seconds after the last update gives -10 and
		/// is kept. A row with no medium has a null DateCaught, so the comparison is not true and
		/// the row is dropped.
		/// </summary>
		public String GetSQLQuery(UpdateExtent updateExtent, DateTime dateOfLastUpdate)
		{
			String sqlQuery;
			String dbType = "sqlserverce";
			if (updateExtent == UpdateExtent.Full && dbType == "sqlserver")
			{
				return SQLQuery_SqlServer;
			}
			if (updateExtent == UpdateExtent.Full && dbType == "sqlserverce")
			{
				return SQLQuery_SqlServerCE;
			}
			if (updateExtent == UpdateExtent.Full && dbType == "oledb")
			{
				return SQLQuery_OleDb;
			}
			if (dbType == "sqlserver")
			{
				dateOfLastUpdate = DateWithinSQLBounds(dateOfLastUpdate);
				sqlQuery = SQLQuery_SqlServer + "AND " +
					" (DATEDIFF(s, Media.DateCaught, CONVERT(DATETIME, '" + String.Format("{0:s}", dateOfLastUpdate) + "')) < 0)";
				return sqlQuery;
			}
			else if (dbType == "sqlserverce")
			{
				dateOfLastUpdate = DateWithinSQLBounds(dateOfLastUpdate);
				// The "s" format writes the clamped date as yyyy-MM-ddTHH:mm:ss with no zone,
				// inside the quotes CONVERT expects.
				sqlQuery = SQLQuery_SqlServerCE + "AND " +
					" (DATEDIFF(s, Media.DateCaught, CONVERT(DATETIME, '" + String.Format("{0:s}", dateOfLastUpdate) + "')) < 0)";
				return sqlQuery;
			}
			else  // OleDb
			{
				// OleDb puts the first 19 characters of the "u" form between # date delimiters,
				// which drops the trailing Z, and skips the clamping that the other branches
				// apply.
				sqlQuery = SQLQuery_OleDb + " AND " + "(DateDiff('s',Media.DateCaught, CDate(#"
					+ dateOfLastUpdate.ToString("u").Substring(0, 19) + "#))" + " < 0)";
				return sqlQuery;
			}
		}

		/// <summary>
		/// Returns the date unchanged when it lies inside the bounds, otherwise the nearer bound;
		/// DateTime.MinValue, for instance, becomes SQLEarliest.
		/// </summary>
		private static DateTime DateWithinSQLBounds(DateTime date)
		{
			if (date < SQLEarliest)
			{
				return SQLEarliest;
			}
			if (date > SQLLatest)
			{
				return SQLLatest;
			}
			return date;
		}
		
		/// <summary>
		/// False when the thumbnail column was null or FixedSize failed, in which case GetThumbnail
		/// returns null.
		/// </summary>
		public Boolean ThumbnailToBeIncluded
		{
			get
			{
				return thumbnailExists;
			}
		}

		public byte[] GetThumbnail()
		{
			return thumbnailImage;
		}

		/// <summary>
		/// Always JPEG, which matches what FixedSize writes.
		/// </summary>
		public Indexable.ThumbnailFormats GetThumbnailFormat()
		{
			return Indexable.ThumbnailFormats.ImageJpeg;
		}

		public override String ToString()
		{
			return String.Concat("\nName:         ", name, "\nComments:     ", comments, "\nCreated:      ", dateCreated, "\nModified:     ",
				dateModified, "\nAccessed:     ", dateLastAccessed, "\nSize:         ", size, "\nMedia Volume: ", mediaTitle, "\nMedia Type:   ",
				mediaType, "\nLocation:     ", subLocation, "\nDate Caught:  ", dateCaught, "\nID:           ", ID,"\nThumbnailID:  ",
				thumbnailID, "\n\nMetaInfoQuery:\n", metaInfoQuery, "\n\nMetaInfoContent:\n", metaInfoContent);
		}

		public String Name
		{
			get { return name; }
		}

		public string Size
		{
			get { return size; }
		}

		public string DateModified
		{
			get { return dateModified.ToString(); }
		}

		public String MetaInfoQuery
		{
			get { return metaInfoQuery; }
		}

		public String MetaInfoContent
		{
			get { return metaInfoContent; }
		}

		public String Protocol
		{
			get { return protocol; }
		}
	}
}
