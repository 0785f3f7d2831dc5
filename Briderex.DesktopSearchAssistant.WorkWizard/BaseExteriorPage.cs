using System.Drawing;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// An exterior page: the wizard shows its side bar image beside it, and the page shows its
	/// own description.
	/// </summary>
	public class BaseExteriorPage : BasePage
	{
		public BaseExteriorPage()
		{
			this.Description.Visible = true;
		}

		public Image SideBarImage { get; set; }
	}
}
