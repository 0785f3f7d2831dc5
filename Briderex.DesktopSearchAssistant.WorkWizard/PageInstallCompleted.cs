/*
 * Shows the wizard's closing page, which is marked as finished and has FinishPage as its next
 * page. Construction fills the labels with the success texts. Each time the page is shown, they
 * are rewritten from the stored install result and switch to the failure and log texts when that
 * result does not equal the success message.
 */
using System.Windows.Forms;
using System.Drawing;

using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Summary description for PageInstallCompleted.
	/// </summary>
	public class PageInstallCompleted : BaseExteriorPage
	{
		private System.Windows.Forms.Label goodByeLabel;
		private System.Windows.Forms.Label thanksLabel;
		private System.ComponentModel.IContainer components;

		public PageInstallCompleted()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			InitializeThisPage();

		}
		private void InitializeThisPage()
		{
			Description.Text= Resources.PageInstallCompleted_Description;
			
			//Base these off of the end page.
			IsFinished				= true;
			NextPage				= FinishPage;

			PageDescription			= Description.Text;
			PageTitle				= Resources.PageInstallCompleted_Title;
			ShowPage				+= new ShowPageEventHandler(PageInstallCompleted_ShowPage);
			goodByeLabel.Text		= Resources.PageInstallCompleted_Success;

			thanksLabel.Text		= Resources.PageInstallCompleted_Thanks;
		}

 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.goodByeLabel = new System.Windows.Forms.Label();
			this.thanksLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(378, 48);
			// 
			// goodByeLabel
			// 
			this.goodByeLabel.AutoSize = true;
			this.goodByeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.goodByeLabel.Location = new System.Drawing.Point(9, 129);
			this.goodByeLabel.Name = "goodByeLabel";
			this.goodByeLabel.Size = new System.Drawing.Size(65, 16);
			this.goodByeLabel.TabIndex = 2;
			this.goodByeLabel.Text = "message";
			// 
			// thanksLabel
			// 
			this.thanksLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.thanksLabel.Location = new System.Drawing.Point(9, 173);
			this.thanksLabel.Name = "thanksLabel";
			this.thanksLabel.Size = new System.Drawing.Size(279, 30);
			this.thanksLabel.TabIndex = 3;
			this.thanksLabel.Text = "message";
			// 
			// PageInstallCompleted
			// 
			this.Controls.Add(this.thanksLabel);
			this.Controls.Add(this.goodByeLabel);
			this.Name = "PageInstallCompleted";
			this.Size = new System.Drawing.Size(394, 313);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.goodByeLabel, 0);
			this.Controls.SetChildIndex(this.thanksLabel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private void PageInstallCompleted_ShowPage(object sender, ShowPageEventArgs e)
		{
			Settings settings = new Settings();

			// A new Settings instance is read on every show, so the result stored before this page
			// appears decides the text. Any value other than MessageOnSuccess is treated as a
			// failure.
			if (settings.ServiceInstallResult == Resources.MessageOnSuccess)
			{
				this.goodByeLabel.Text		= Resources.PageInstallCompleted_Success;
				this.thanksLabel.Text		= Resources.PageInstallCompleted_Thanks;
			}
			else
			{
				this.goodByeLabel.Text		= Resources.PageInstallCompleted_Failure;
				this.thanksLabel.Text		= Resources.PageInstallCompleted_LogMessage;
			}
		}
	}
}
