/*
 * The page starts as a finishing page. On each showing it checks Briderex Librarian and Google
 * Desktop separately and gives each its own label: a one-line OK text, or a two-line text when
 * that program is missing. Checking RunAnyway turns it into an ordinary page whose next page
 * depends on whether the Windows service exists. Clearing the box puts back the finishing state.
 */
using System;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Says which of Briderex Librarian and Google Desktop is installed. Finish ends the wizard;
	/// with RunAnyway checked, Next goes on to the page the wizard would otherwise start on.
	/// </summary>
	public class PagePrereqsNotInstalled : BaseExteriorPage
	{
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label briderexLabel;
		private System.Windows.Forms.Label googleLabel;
		private System.Windows.Forms.Label closeLabel;
		private System.Windows.Forms.CheckBox checkBoxRunAnyway;

		public PagePrereqsNotInstalled()
		{
			InitializeComponent();
			InitializeThisPage();
		}

		private void InitializeThisPage()
		{
			this.SideBarImage = Resources.briderexSideBarImage;
			Description.Text = Resources.PagePrereqsNotInstalled_Description;
			// IsFinished and NextPage change as a pair. checkBoxRunAnyway_CheckedChanged sets this
			// same pair again when the box is cleared, and sets the opposite pair when it is
			// checked.
			IsFinished = true;
			NextPage = FinishPage;
			PageDescription = Description.Text;
			PageTitle = Resources.PagePrereqsNotInstalled_Title;
			messageLabel.Text = Resources.PagePrereqsNotInstalled_LabelText1 + Resources.PagePrereqsNotInstalled_LabelText2 + Resources.PagePrereqsNotInstalled_LabelText3;
			closeLabel.Text = Resources.PagePrereqsNotInstalled_LabelText4 + Environment.NewLine + Resources.PagePrereqsNotInstalled_LabelText5;
			checkBoxRunAnyway.Text = Resources.PagePrereqsNotInstalled_RunAnyway;
			ShowPage += PagePrereqsNotInstalled_ShowPage;
		}

		private void PagePrereqsNotInstalled_ShowPage(object sender, ShowPageEventArgs e)
		{
			briderexLabel.Text = BriderexUtilities.BriderexLibrarianInstalled()
				? Resources.PagePrereqsNotInstalled_BriderexOK
				: Resources.PagePrereqsNotInstalled_BriderexNotOK + Environment.NewLine + Resources.PagePrereqsNotInstalled_BriderexNotOK2;
			googleLabel.Text = BriderexUtilities.GoogleDesktopInstalled()
				? Resources.PagePrereqsNotInstalled_GoogleOK
				: Resources.PagePrereqsNotInstalled_GoogleNotOK + Environment.NewLine + Resources.PagePrereqsNotInstalled_GoogleNotOK2;
		}

		private void checkBoxRunAnyway_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxRunAnyway.Checked)
			{
				IsFinished = false;
				// The service check runs at the moment the box is checked, not when Next is
				// pressed. A service installed or removed after that point leaves the chosen page
				// as it was.
				NextPage = BriderexUtilities.WindowsServiceExists() ? "PageServiceLoaded" : "PageNormalStart";
			}
			else
			{
				IsFinished = true;
				NextPage = FinishPage;
			}
		}

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.briderexLabel = new System.Windows.Forms.Label();
			this.googleLabel = new System.Windows.Forms.Label();
			this.closeLabel = new System.Windows.Forms.Label();
			this.checkBoxRunAnyway = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(454, 48);
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(9, 62);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(454, 45);
			this.messageLabel.TabIndex = 1;
			// 
			// briderexLabel
			// 
			this.briderexLabel.ForeColor = System.Drawing.Color.Maroon;
			this.briderexLabel.Location = new System.Drawing.Point(27, 112);
			this.briderexLabel.Name = "briderexLabel";
			this.briderexLabel.Size = new System.Drawing.Size(436, 36);
			this.briderexLabel.TabIndex = 2;
			// 
			// googleLabel
			// 
			this.googleLabel.ForeColor = System.Drawing.Color.Maroon;
			this.googleLabel.Location = new System.Drawing.Point(27, 152);
			this.googleLabel.Name = "googleLabel";
			this.googleLabel.Size = new System.Drawing.Size(436, 36);
			this.googleLabel.TabIndex = 3;
			// 
			// closeLabel
			// 
			this.closeLabel.Location = new System.Drawing.Point(9, 200);
			this.closeLabel.Name = "closeLabel";
			this.closeLabel.Size = new System.Drawing.Size(454, 36);
			this.closeLabel.TabIndex = 4;
			// 
			// checkBoxRunAnyway
			// 
			this.checkBoxRunAnyway.AutoSize = true;
			this.checkBoxRunAnyway.Location = new System.Drawing.Point(12, 250);
			this.checkBoxRunAnyway.Name = "checkBoxRunAnyway";
			this.checkBoxRunAnyway.TabIndex = 5;
			this.checkBoxRunAnyway.CheckedChanged += new System.EventHandler(this.checkBoxRunAnyway_CheckedChanged);
			// 
			// PagePrereqsNotInstalled
			// 
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.briderexLabel);
			this.Controls.Add(this.googleLabel);
			this.Controls.Add(this.closeLabel);
			this.Controls.Add(this.checkBoxRunAnyway);
			this.Name = "PagePrereqsNotInstalled";
			this.Size = new System.Drawing.Size(502, 325);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
