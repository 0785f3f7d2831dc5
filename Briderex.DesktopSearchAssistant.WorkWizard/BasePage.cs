using System.Drawing;
using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// The delegates that the pages invoke on the wizard's thread from their background work.
	/// </summary>
	public delegate void IntDelegate(int value);
	public delegate void StringDelegate(string value);

	/// <summary>
	/// An interior page: the wizard's header shows its title, description and logo. NextPage and
	/// PreviousPage name the pages that Next and Back lead to; a NextPage of FinishPage ends the
	/// wizard.
	/// </summary>
	public class BasePage : UserControl
	{
		public const string FinishPage = "FinishPage";

		/// <summary>
		/// The page's description; the header shows it for an interior page, the page itself for
		/// an exterior one.
		/// </summary>
		protected Label Description;

		private string nextPage;
		private string previousPage;
		private bool isFinished;

		public event ShowPageEventHandler ShowPage;

		public BasePage()
		{
			this.Description = new Label();
			this.Description.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Description.Location = new Point(9, 9);
			this.Description.Name = "Description";
			this.Description.TabIndex = 0;
			this.Description.Visible = false;
			this.Controls.Add(this.Description);
		}

		public string PageTitle { get; set; }

		public string PageDescription { get; set; }

		public Image Logo { get; set; }

		public BaseWizard Wizard { get; set; }

		public string NextPage
		{
			get { return nextPage; }
			set { nextPage = value; UpdateWizardButtons(); }
		}

		public string PreviousPage
		{
			get { return previousPage; }
			set { previousPage = value; UpdateWizardButtons(); }
		}

		/// <summary>
		/// The wizard's Next button reads Finish on a finished page.
		/// </summary>
		public bool IsFinished
		{
			get { return isFinished; }
			set { isFinished = value; UpdateWizardButtons(); }
		}

		/// <summary>
		/// Raised by the wizard each time it shows the page.
		/// </summary>
		internal void OnShowPage(ShowPageEventArgs e)
		{
			if (ShowPage != null)
			{
				ShowPage(this, e);
			}
		}

		private void UpdateWizardButtons()
		{
			if (Wizard != null)
			{
				Wizard.UpdateButtons();
			}
		}
	}
}
