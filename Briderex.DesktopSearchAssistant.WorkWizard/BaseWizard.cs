/*
 * Hosts the wizard's pages in one fixed-size dialog. LoadPages handlers register pages by name
 * when the form loads. ShowPage then swaps the named page into pagePanel, copies its title,
 * description and images into the header or side bar, and refreshes the buttons. Next follows the
 * current page's NextPage and pushes the page it leaves onto a history stack. Back pops that
 * stack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// The wizard's frame: it shows one registered page at a time, with Back, Next (Finish on a
	/// finished page) and Cancel. Pages are registered by LoadPages handlers when the form loads,
	/// and the wizard starts on FirstPageName.
	/// </summary>
	public class BaseWizard : Form
	{
		private readonly PageDictionary pages = new PageDictionary();
		/// <summary>
		/// Names of the pages left by Next and popped by Back; Back is enabled only while it holds
		/// any.
		/// </summary>
		private readonly Stack<string> history = new Stack<string>();
		private BasePage currentPage;
		private string currentPageName;
		/// <summary>
		/// Set only on the way to FinishPage, so OnFormClosing skips the confirmation.
		/// </summary>
		private bool finishing;
		private Image logo;
		private Enums.PageLayout pageLayout = Enums.PageLayout.InteriorPage;

		private Panel headerPanel;
		private Label titleLabel;
		private Label descriptionLabel;
		private PictureBox logoPictureBox;
		private PictureBox sideBarPictureBox;
		private Label exteriorTitleLabel;
		private Panel pagePanel;
		private EtchedLine etchedLine;
		private Button backButton;
		private Button nextButton;
		private Button cancelButton;

		/// <summary>
		/// Raised when the form loads, to register the pages with AddPage.
		/// </summary>
		public event EventHandler LoadPages;

		public BaseWizard()
		{
			this.InitializeComponent();
		}

		public string FirstPageName { get; set; }

		/// <summary>
		/// Shown in the header of a page that has no logo of its own.
		/// </summary>
		public Image Logo
		{
			get { return logo; }
			set { logo = value; }
		}

		public Enums.AllowClose AllowClose { get; set; }

		/// <summary>
		/// An interior page has the header above it, an exterior page the side bar beside it.
		/// </summary>
		public Enums.PageLayout PageLayout
		{
			get { return pageLayout; }
			set
			{
				pageLayout = value;
				bool exterior = value == Enums.PageLayout.ExteriorPage;
				headerPanel.Visible = value == Enums.PageLayout.InteriorPage;
				sideBarPictureBox.Visible = exterior;
				exteriorTitleLabel.Visible = exterior;
				// Exterior pages sit right of the 164-pixel side bar and under the larger title;
				// interior pages sit under the 64-pixel header. Both end at y 369, above the
				// etched line at 372.
				pagePanel.Bounds = exterior ? new Rectangle(170, 44, 504, 325) : new Rectangle(8, 72, 664, 297);
			}
		}

		public void AddPage(string name, BasePage page)
		{
			// Set before the page is stored, so later changes to its NextPage, PreviousPage or
			// IsFinished can refresh this wizard's buttons.
			page.Wizard = this;
			pages.Add(name, page);
		}

		/// <summary>
		/// Goes on as the Next button does.
		/// </summary>
		public void MoveNext()
		{
			string next = currentPage.NextPage;
			if (next == BasePage.FinishPage)
			{
				finishing = true;
				this.Close();
				return;
			}
			// A null or unknown NextPage ends in ShowPage's internal error, and the current page
			// stays shown.
			ShowPage(next, Enums.PageDirection.NextPage);
		}

		internal void UpdateButtons()
		{
			if (currentPage == null)
			{
				return;
			}
			backButton.Enabled = history.Count > 0;
			// A page with no NextPage keeps Next disabled until it sets one.
			nextButton.Enabled = !string.IsNullOrEmpty(currentPage.NextPage);
			nextButton.Text = currentPage.IsFinished ? Resources.BaseWizard_ButtonFinish : Resources.BaseWizard_ButtonNext;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (LoadPages != null)
			{
				LoadPages(this, EventArgs.Empty);
			}
			if (pages.Count == 0)
			{
				ShowInternalError(Resources.BaseWizard_InternalError2);
				return;
			}
			ShowPage(FirstPageName, Enums.PageDirection.InitialPage);
		}

		/// <summary>
		/// With AllowClose.Ask, closing other than by Finish asks the user first.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!finishing && AllowClose == Enums.AllowClose.Ask)
			{
				string message = Resources.BaseWizard_CloseMessage + Environment.NewLine + Resources.BaseWizard_CloseMessage2;
				if (MessageBox.Show(this, message, Resources.BaseWizard_CloseTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					e.Cancel = true;
				}
			}
			base.OnFormClosing(e);
		}

		private void ShowPage(string name, Enums.PageDirection direction)
		{
			if (name == null || !pages.ContainsKey(name))
			{
				ShowInternalError(string.Format(Resources.BaseWizard_InternalError1, name));
				return;
			}
			if (currentPage != null)
			{
				// Going back pushes nothing, since backButton_Click has already popped the entry
				// it returns to.
				if (direction != Enums.PageDirection.PreviousPage)
				{
					history.Push(currentPageName);
				}
				// The page is only detached from the panel, not disposed, so it keeps its state
				// when shown again.
				pagePanel.Controls.Remove(currentPage);
			}
			currentPage = pages[name];
			currentPageName = name;

			this.PageLayout = currentPage is BaseExteriorPage ? Enums.PageLayout.ExteriorPage : Enums.PageLayout.InteriorPage;
			titleLabel.Text = currentPage.PageTitle;
			exteriorTitleLabel.Text = currentPage.PageTitle;
			descriptionLabel.Text = currentPage.PageDescription;
			// A page with no Logo of its own shows the wizard's Logo.
			logoPictureBox.Image = currentPage.Logo ?? logo;
			BaseExteriorPage exteriorPage = currentPage as BaseExteriorPage;
			sideBarPictureBox.Image = exteriorPage == null ? null : exteriorPage.SideBarImage;
			currentPage.Location = new Point(0, 0);
			pagePanel.Controls.Add(currentPage);
			UpdateButtons();
			// Raised last, so handlers see the page in place and the buttons updated; a handler
			// may change NextPage and refresh them again.
			currentPage.OnShowPage(new ShowPageEventArgs(direction));
		}

		private void ShowInternalError(string message)
		{
			MessageBox.Show(this, message, Resources.BaseWizard_InternalError4, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void backButton_Click(object sender, EventArgs e)
		{
			if (history.Count == 0)
			{
				ShowInternalError(Resources.BaseWizard_InternalError3);
				return;
			}
			string previous = history.Pop();
			// A page's own PreviousPage overrides the popped name, but the entry is popped either
			// way. E.g. history A,B on page C with PreviousPage A goes to A and leaves history A.
			ShowPage(string.IsNullOrEmpty(currentPage.PreviousPage) ? previous : currentPage.PreviousPage, Enums.PageDirection.PreviousPage);
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			MoveNext();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Lays out a 680 by 420 client area; setting PageLayout at the end hides the side bar and
		/// exterior title until an exterior page is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new Panel();
			this.titleLabel = new Label();
			this.descriptionLabel = new Label();
			this.logoPictureBox = new PictureBox();
			this.sideBarPictureBox = new PictureBox();
			this.exteriorTitleLabel = new Label();
			this.pagePanel = new Panel();
			this.etchedLine = new EtchedLine();
			this.backButton = new Button();
			this.nextButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = Color.White;
			this.headerPanel.Bounds = new Rectangle(0, 0, 680, 64);
			this.headerPanel.Controls.Add(this.titleLabel);
			this.headerPanel.Controls.Add(this.descriptionLabel);
			this.headerPanel.Controls.Add(this.logoPictureBox);
			this.titleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Bounds = new Rectangle(16, 8, 500, 18);
			this.descriptionLabel.Bounds = new Rectangle(32, 28, 484, 32);
			this.logoPictureBox.Bounds = new Rectangle(530, 8, 137, 48);
			this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			// 
			// side bar and title of an exterior page
			// 
			this.sideBarPictureBox.Bounds = new Rectangle(0, 0, 164, 372);
			this.sideBarPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.exteriorTitleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.exteriorTitleLabel.Bounds = new Rectangle(176, 12, 496, 28);
			// 
			// etchedLine and buttons
			// 
			this.etchedLine.Location = new Point(0, 372);
			this.etchedLine.Width = 680;
			this.backButton.Bounds = new Rectangle(426, 384, 75, 23);
			this.backButton.Text = Resources.BaseWizard_ButtonBack;
			this.backButton.Click += new EventHandler(this.backButton_Click);
			this.nextButton.Bounds = new Rectangle(503, 384, 75, 23);
			this.nextButton.Text = Resources.BaseWizard_ButtonNext;
			this.nextButton.Click += new EventHandler(this.nextButton_Click);
			this.cancelButton.Bounds = new Rectangle(592, 384, 75, 23);
			this.cancelButton.Text = Resources.BaseWizard_ButtonCancel;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// BaseWizard
			// 
			this.AcceptButton = this.nextButton;
			this.ClientSize = new Size(680, 420);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.sideBarPictureBox);
			this.Controls.Add(this.exteriorTitleLabel);
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.etchedLine);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.PageLayout = Enums.PageLayout.InteriorPage;
			this.ResumeLayout(false);
		}
	}
}
