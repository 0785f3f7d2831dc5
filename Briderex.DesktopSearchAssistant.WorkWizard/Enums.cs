using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Some of the enumerations for BasePage and WorkWizard.
	/// </summary>
	///    
	public class Enums
	{
		// Default constructor
		public Enums()
		{

		}

		// Indicates whether close button is valid.    
		public enum AllowClose 
		{
			Ask,
			AlwaysAllow,
		}
    
		// Indicates which direction the page is going in
		public enum PageDirection 
		{
			InitialPage,
			PreviousPage,
			NextPage,
			Jump
		}
    
		// Indicates whether the page is an interior or an exterior page.
		public enum PageLayout 
		{
			InteriorPage,
			ExteriorPage,

			None
		}
    
	}
}
