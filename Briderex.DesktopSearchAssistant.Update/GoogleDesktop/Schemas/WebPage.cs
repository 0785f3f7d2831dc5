namespace Briderex.DesktopSearchAssistant.Update.GoogleDesktop.Schemas
{
    /// <summary>
    /// A page of Google Desktop's web page schema.
    /// </summary>
    public class WebPage : Indexable
    {
        public WebPage(Plugin plugin)
            : base(plugin, "Google.Desktop.WebPage")
        {
        }
    }
}
