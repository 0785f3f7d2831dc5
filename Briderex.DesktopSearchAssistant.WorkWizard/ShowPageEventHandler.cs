namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// The event handler.
	/// Individual pages can subscribe to the event by providing code that runs when the event is fired.  
	///  BasePage.ShowPageEventHandler(object sender, ShowPageEventArgs e) is the actual handler.
	/// </summary>
	public delegate void ShowPageEventHandler(object sender, ShowPageEventArgs e);

}
