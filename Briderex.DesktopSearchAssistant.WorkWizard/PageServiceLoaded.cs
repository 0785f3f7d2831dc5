/*
 * Builds a wizard page with three radio choices in one group box: manual update, uninstall and the
 * error log. The constructor creates the controls, calls the empty IncludeExtraButton, then fills
 * the label and button texts from resources and sets NextPage to the default. Each button's
 * CheckedChanged handler writes a page name into NextPage, which decides where the wizard goes
 * next; PageErrorLog is one of these targets.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Summary description for PageServiceLoaded.
	/// </summary>
	public class PageServiceLoaded : BaseExteriorPage
	{
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.RadioButton radioButtonManualUpdate;
		private System.Windows.Forms.RadioButton radioButtonUninstall;
		/// <summary>
		/// Leads to the page named PageErrorLog, which lists the event log entries and can clear
		/// them.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonEventLog;
		private System.ComponentModel.IContainer components;

		public PageServiceLoaded()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Does nothing at present.
			IncludeExtraButton();
			InitializeThisPage();


		}

		private void IncludeExtraButton()
		{
		}
		private void InitializeThisPage()
		{
			this.SideBarImage = Resources.briderexSideBarImage;

			Description.Text 			= Resources.PageServiceLoaded_Description;
			// Matches the default choice, since radioButtonManualUpdate starts checked. Change
			// both together.
			NextPage 					= "PageManualUpdate";
			PageDescription 			= Description.Text;
			PageTitle 					= Resources.PageServiceLoaded_Title;
			messageLabel.Text			= Resources.PageServiceLoaded_LabelText;
			// Three line breaks separate the two label texts.
			messageLabel.Text += System.Environment.NewLine;
			messageLabel.Text += System.Environment.NewLine;
			messageLabel.Text += System.Environment.NewLine;
			messageLabel.Text += Resources.PageServiceLoaded_LabelText2;
			// Each button text is a single resource string, unlike the two-line buttons of
			// PageNormalStart.
			radioButtonManualUpdate.Text	= Resources.PageServiceLoaded_RadioButtonManual;
			radioButtonUninstall.Text = Resources.PageServiceLoaded_RadioButtonUninstall;
			radioButtonEventLog.Text = Resources.PageServiceLoaded_RadioButtonErrorLog;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is disposed only when disposing is true, while base.Dispose runs in
				// both cases.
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
			this.radioButtonManualUpdate = new System.Windows.Forms.RadioButton();
			this.radioButtonUninstall = new System.Windows.Forms.RadioButton();
			this.radioButtonEventLog = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(454, 48);
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(9, 56);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(368, 87);
			this.messageLabel.TabIndex = 3;
			this.messageLabel.Text = "message";
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.radioButtonManualUpdate);
			this.groupBox.Controls.Add(this.radioButtonUninstall);
			this.groupBox.Controls.Add(this.radioButtonEventLog);
			this.groupBox.Location = new System.Drawing.Point(12, 146);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(360, 93);
			this.groupBox.TabIndex = 4;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Please Select:";
			// 
			// radioButtonManualUpdate
			// 
			this.radioButtonManualUpdate.AutoSize = true;
			this.radioButtonManualUpdate.Checked = true;
			this.radioButtonManualUpdate.Location = new System.Drawing.Point(6, 19);
			this.radioButtonManualUpdate.Name = "radioButtonManualUpdate";
			this.radioButtonManualUpdate.Size = new System.Drawing.Size(59, 17);
			this.radioButtonManualUpdate.TabIndex = 4;
			this.radioButtonManualUpdate.TabStop = true;
			this.radioButtonManualUpdate.Text = "manual";
			this.radioButtonManualUpdate.UseVisualStyleBackColor = true;
			this.radioButtonManualUpdate.CheckedChanged += new System.EventHandler(this.radioButtonManualUpdate_CheckedChanged);
			// 
			// radioButtonUninstall
			// 
			this.radioButtonUninstall.AutoSize = true;
			this.radioButtonUninstall.Location = new System.Drawing.Point(6, 40);
			this.radioButtonUninstall.Name = "radioButtonUninstall";
			this.radioButtonUninstall.Size = new System.Drawing.Size(63, 17);
			this.radioButtonUninstall.TabIndex = 0;
			this.radioButtonUninstall.Text = "uninstall";
			this.radioButtonUninstall.UseVisualStyleBackColor = true;
			this.radioButtonUninstall.CheckedChanged += new System.EventHandler(this.radioButtonUninstall_CheckedChanged);
			// 
			// radioButtonEventLog
			// 
			this.radioButtonEventLog.AutoSize = true;
			this.radioButtonEventLog.Location = new System.Drawing.Point(6, 61);
			this.radioButtonEventLog.Name = "radioButtonEventLog";
			this.radioButtonEventLog.Size = new System.Drawing.Size(60, 17);
			this.radioButtonEventLog.TabIndex = 1;
			this.radioButtonEventLog.Text = "errorlog";
			this.radioButtonEventLog.UseVisualStyleBackColor = true;
			this.radioButtonEventLog.CheckedChanged += new System.EventHandler(this.radioButtonEventLog_CheckedChanged);
			// 
			// PageServiceLoaded
			// 
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.groupBox);
			this.Name = "PageServiceLoaded";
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
		/// Also fires when a button is unchecked. Each handler sets NextPage regardless of state,
		/// so the final value comes from whichever handler runs last.
		/// </summary>
		private void radioButtonManualUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			NextPage = "PageManualUpdate";
		}

		private void radioButtonUninstall_CheckedChanged(object sender, System.EventArgs e)
		{
			NextPage = "PageUninstall";
		}

		private void radioButtonEventLog_CheckedChanged(object sender, System.EventArgs e)
		{
			// PageErrorLog's own NextPage is the finish page.
			NextPage = "PageErrorLog";
		}

		/// <summary>
		/// Not called in this class.
		/// </summary>
		private void DisableRadioButtons()
		{
			// Disabling all three freezes the choice, leaving NextPage as the last handler set it.
			radioButtonManualUpdate.Enabled = false;
			radioButtonUninstall.Enabled = false;
			radioButtonEventLog.Enabled = false;
		}


	}
}
