using System;
using System.IO;
using Briderex.DesktopSearchAssistant.Update.GoogleDesktop;
using Briderex.DesktopSearchAssistant.Update.GoogleDesktop.Schemas;
using System.Web;
using System.Runtime.InteropServices;
using Briderex.DesktopSearchAssistant.Update.Properties;
using System.Threading;

namespace Briderex.DesktopSearchAssistant.Update
{
    /// <summary>
    /// Provides API access to update the google desktop
    /// search index with the details made available by CrumbSearch. Registers and 
    /// unregisters the indexer with the GoogleDesktop API
    /// </summary>
    public static class GoogleIndexer
    {
        private static Plugin briderexPlugin;
        private static string pluginName;
        private static string pluginDescription;
        private static string componentGuid;

        static GoogleIndexer()
        {
            // Every plugin built here shares this one identifier, so registering, unregistering
            // and indexing all use the same component.
            componentGuid = "{63DD35FD-5358-43f2-9B63-A4AD43F8B3C2}";
            pluginName = Resources.PluginName;
            pluginDescription = Resources.PluginDescription;
            briderexPlugin = new Plugin(pluginName, pluginDescription, componentGuid);
        }

        /// <summary>
        /// Name and description are reread on every call, but they only matter when a new plugin
        /// has to be built.
        /// </summary>
        private static Plugin BriderexPlugin
        {
            get
            {
                pluginName = Resources.PluginName;
                pluginDescription = Resources.PluginDescription;
                if (briderexPlugin == null)
                    briderexPlugin = new Plugin(pluginName, pluginDescription, componentGuid);
                return briderexPlugin;
            }
        }

        /// <summary>
        /// Access point for the External client to index the data from CrumbSearch
        /// </summary>
        /// <param name="fileDetails">Details of the file to be indexed</param>
        public static void IndexFile(FileDetails fileDetails)
        {
            // Loops until a send succeeds. Short read failures retry after 0.5 seconds, and paused
            // indexing retries after 15 seconds, with no retry limit. Any other exception leaves
            // the loop.
            while(true)
            {
                try
                {
                    //append these details of the file to the WebPage object and index it to Google Desktop Search Index
                    WebPage webPage = new WebPage(BriderexPlugin);

                    string fileName = HttpUtility.UrlEncode(fileDetails.Name);
                    webPage.URI = fileDetails.Protocol + "://d/" + fileName + "?" + fileDetails.MetaInfoQuery;

                    //contents of the file which are searchable

                    webPage.Content = "<font face=\"Arial\" size=\"smaller\"><b>" +
                        Resources.PluginIndexLeadMessage + "</b><br><br>" + fileDetails.MetaInfoContent +
                        Environment.NewLine + "<b>File Name:</b> " + HttpUtility.UrlDecode(fileName) + "</font>";
                    webPage.ContentType = Indexable.ContentTypes.TextHTML;
                    //set the meta data for the file
                    webPage.NativeSize = Convert.ToInt64(fileDetails.Size);
                    // Malformed size or date text throws here, and nothing below catches it, so it
                    // reaches the caller without a retry.
                    webPage.LastModified = DateTime.Parse(fileDetails.DateModified);
                    webPage.Title = fileDetails.Name;
                    //add the thumbnail if should be done
                    if (fileDetails.ThumbnailToBeIncluded)
                    {
                        webPage.Thumbnail = fileDetails.GetThumbnail();
                        webPage.ThumbnailFormat = fileDetails.GetThumbnailFormat();
                    }
                    //send the details to the GoogleAPI
                    webPage.Send(Indexable.EventFlags.None);
                    //Break once there are no exceptions
                    break;
                }
                catch (EndOfStreamException)
                { 
                    //when there is an exception sleep for 0.5 seconds and then try again
                    Thread.Sleep(500);
                    //continue the loop
                    continue;
                }
                catch (COMException comException)
                {
                    GoogleDesktopException googleException = new GoogleDesktopException(comException);
                    // Only paused indexing is retried. Other COM errors are rethrown with their
                    // original stack.
                    if (googleException.GoogleErrorCode == GoogleDesktopException.GoogleErrorCodes.S_INDEXING_PAUSED)
                    {
                        Thread.Sleep(15000);
                        continue;
                    }
                    else
                        throw;
                }
            }
        }

        /// <summary>
        /// Method to register the plugin against the GoogleDesktop API
        /// </summary>
        /// <returns>True if Plugin registered successfully</returns>
        public static bool Register()
        {
            return BriderexPlugin.Register();
        }

        /// <summary>
        /// Method to Unregister the plugin against the GoogleDesktop API
        /// </summary>
        public static void Unregister()
        {
            BriderexPlugin.Unregister();
        }
    }
}
