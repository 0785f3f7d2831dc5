/*
 * Builds a wizard page that offers two choices: run as an automatic service or do an immediate
 * update. InitializeComponent creates the label and the two radio buttons. InitializeThisPage then
 * fills their texts from resources and sets the starting NextPage. Afterwards each radio button's
 * CheckedChanged handler writes a page name into NextPage, so the page the wizard moves to follows
 * the user's choice.
 */
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Summary description for PageNormalStart.
	/// </summary>
	public class PageNormalStart : BaseExteriorPage
	{
		/// <summary>
		/// Shows four resource texts joined in InitializeThisPage, so the designer's placeholder
		/// text is replaced while the page is being built.
		/// </summary>
		private System.Windows.Forms.Label messageLabel;
		/// <summary>
		/// Both radio buttons share this box, so checking one unchecks the other.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.RadioButton radioButtonImmediateUpdate;
		private System.Windows.Forms.RadioButton radioButtonAutomaticService;
		private System.ComponentModel.IContainer components;

		public PageNormalStart()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, because the controls it fills are created there.
			InitializeThisPage();


		}
		private void InitializeThisPage()
		{
			this.SideBarImage= Resources.briderexSideBarImage;


			Description.Text 			= Resources.PageNormalStart_Description;
			// Matches the initially checked automatic-service button.
			NextPage 					= "PageReadyToInstall";
			PageDescription 			= Description.Text;
			PageTitle 					= Resources.PageNormalStart_Title;
			// The first three texts are joined with nothing between them, so any spacing must come
			// from the resources themselves.
			messageLabel.Text			= Resources.PageNormalStart_LabelText1;
			messageLabel.Text			+= Resources.PageNormalStart_LabelText2;
			messageLabel.Text			+= Resources.PageNormalStart_LabelText3;
			// These are bare line feeds, unlike the Environment.NewLine used for the radio
			// buttons.
			messageLabel.Text			+= "\n\n\n";
			messageLabel.Text			+= Resources.PageNormalStart_LabelText4;
			radioButtonAutomaticService.Text	= Resources.PageNormalStart_RadioButtonAuto;
			// Each button's text is two resource strings split by a line break, so the button
			// shows two lines.
			radioButtonAutomaticService.Text += System.Environment.NewLine;
			radioButtonAutomaticService.Text += Resources.PageNormalStart_RadioButtonAuto2;
			radioButtonImmediateUpdate.Text = Resources.PageNormalStart_RadioButtonImmed;
			radioButtonImmediateUpdate.Text += System.Environment.NewLine;
			radioButtonImmediateUpdate.Text += Resources.PageNormalStart_RadioButtonImmed2;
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
			this.messageLabel = new System.Windows.Forms.Label();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.radioButtonImmediateUpdate = new System.Windows.Forms.RadioButton();
			this.radioButtonAutomaticService = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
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
			this.messageLabel.Size = new System.Drawing.Size(401, 99);
			this.messageLabel.TabIndex = 3;
			this.messageLabel.Text = "message";
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.radioButtonImmediateUpdate);
			this.groupBox.Controls.Add(this.radioButtonAutomaticService);
			this.groupBox.Location = new System.Drawing.Point(27, 179);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(368, 107);
			this.groupBox.TabIndex = 4;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Please Select:";
			// 
			// radioButtonImmediateUpdate
			// 
			this.radioButtonImmediateUpdate.AutoSize = true;
			this.radioButtonImmediateUpdate.Location = new System.Drawing.Point(6, 54);
			this.radioButtonImmediateUpdate.Name = "radioButtonImmediateUpdate";
			this.radioButtonImmediateUpdate.Size = new System.Drawing.Size(59, 17);
			this.radioButtonImmediateUpdate.TabIndex = 1;
			this.radioButtonImmediateUpdate.Text = "manual";
			this.radioButtonImmediateUpdate.UseVisualStyleBackColor = true;
			this.radioButtonImmediateUpdate.CheckedChanged += new System.EventHandler(this.radioButtonImmediateUpdate_CheckedChanged);
			// 
			// radioButtonAutomaticService
			// 
			this.radioButtonAutomaticService.AutoSize = true;
			this.radioButtonAutomaticService.Checked = true;
			this.radioButtonAutomaticService.Location = new System.Drawing.Point(6, 19);
			this.radioButtonAutomaticService.Name = "radioButtonAutomaticService";
			this.radioButtonAutomaticService.Size = new System.Drawing.Size(71, 17);
			this.radioButtonAutomaticService.TabIndex = 0;
			this.radioButtonAutomaticService.TabStop = true;
			this.radioButtonAutomaticService.Text = "automatic";
			this.radioButtonAutomaticService.UseVisualStyleBackColor = true;
			this.radioButtonAutomaticService.CheckedChanged += new System.EventHandler(this.radioButtonAutomaticService_CheckedChanged);
			// 
			// PageNormalStart
			// 
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.groupBox);
			this.Name = "PageNormalStart";
			this.Size = new System.Drawing.Size(502, 325);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.messageLabel, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on both check and uncheck and ignores Checked, so NextPage reflects the handler
		/// that ran last.
		/// </summary>
		private void radioButtonAutomaticService_CheckedChanged(object sender, System.EventArgs e)
		{
			NextPage = "PageReadyToInstall";
		}

		/// <summary>
		/// PageManualUpdate is also the default next page of PageServiceLoaded.
		/// </summary>
		private void radioButtonImmediateUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			NextPage = "PageManualUpdate";
		}

	}
}
