/*
 * Builds the label, group box and two radio buttons, then gives them their texts from resources;
 * InitializeComponent has to run first, because InitializeThisPage writes to the controls it
 * creates. The label is filled again from two registry values on each ShowPage. The radio buttons
 * pick the page that follows by writing its name into NextPage.
 */
using System;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Shows the last update as the registry records it, and leads to a full or an incremental
	/// update.
	/// </summary>
	public class PageManualUpdate : BasePage
	{
		private System.Windows.Forms.Label lastUpdateLabel;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.RadioButton radioButtonFull;
		private System.Windows.Forms.RadioButton radioButtonIncremental;

		public PageManualUpdate()
		{
			InitializeComponent();
			InitializeThisPage();
		}

		private void InitializeThisPage()
		{
			Logo = Resources.briderexLogo;
			Description.Text = Resources.PageManualUpdate_Description;
			// Matches the initially checked incremental button.
			NextPage = "PageManualUpdateIncremental";
			PageDescription = Description.Text;
			PageTitle = Resources.PageManualUpdate_Title;
			groupBox.Text = Resources.PageManualUpdate_GroupBox;
			radioButtonFull.Text = Resources.PageManualUpdate_RadioButtonFull + Environment.NewLine + Resources.PageManualUpdate_RadioButtonFull2;
			radioButtonIncremental.Text = Resources.PageManualUpdate_RadioButtonIncr + Environment.NewLine + Resources.PageManualUpdate_RadioButtonIncr2;
			ShowPage += PageManualUpdate_ShowPage;
		}

		/// <summary>
		/// Reads the registry each time the page is shown, so an update made meanwhile shows.
		/// </summary>
		private void PageManualUpdate_ShowPage(object sender, ShowPageEventArgs e)
		{
			string lastUpdate = BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegLastUpdateDate.ToString());
			string extent = BriderexRegistry.ReadKeyValue(BriderexRegistry.RegistryKeys.RegUpdateExtent.ToString());
			// Only the extent chooses the message. A recorded extent with no date still gives the
			// last-update text, with an empty gap where the date goes, because concatenating a
			// null string adds nothing.
			if (string.IsNullOrEmpty(extent))
			{
				lastUpdateLabel.Text = Resources.PageManualUpdate_FirstUpdate;
			}
			else
			{
				lastUpdateLabel.Text = Resources.PageManualUpdate_LastUpdate + lastUpdate + Resources.PageManualUpdate_LastUpdate2 + extent + Resources.PageManualUpdate_LastUpdate3;
			}
		}

		private void InitializeComponent()
		{
			this.lastUpdateLabel = new System.Windows.Forms.Label();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.radioButtonFull = new System.Windows.Forms.RadioButton();
			this.radioButtonIncremental = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// lastUpdateLabel
			// 
			this.lastUpdateLabel.Location = new System.Drawing.Point(28, 24);
			this.lastUpdateLabel.Name = "lastUpdateLabel";
			this.lastUpdateLabel.Size = new System.Drawing.Size(480, 40);
			this.lastUpdateLabel.TabIndex = 1;
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.radioButtonIncremental);
			this.groupBox.Controls.Add(this.radioButtonFull);
			this.groupBox.Location = new System.Drawing.Point(28, 76);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(420, 110);
			this.groupBox.TabIndex = 2;
			this.groupBox.TabStop = false;
			// 
			// radioButtonIncremental
			// 
			this.radioButtonIncremental.Checked = true;
			this.radioButtonIncremental.Location = new System.Drawing.Point(6, 19);
			this.radioButtonIncremental.Name = "radioButtonIncremental";
			this.radioButtonIncremental.Size = new System.Drawing.Size(400, 40);
			this.radioButtonIncremental.TabIndex = 0;
			this.radioButtonIncremental.TabStop = true;
			this.radioButtonIncremental.CheckedChanged += new System.EventHandler(this.radioButtonIncremental_CheckedChanged);
			// 
			// radioButtonFull
			// 
			this.radioButtonFull.Location = new System.Drawing.Point(6, 62);
			this.radioButtonFull.Name = "radioButtonFull";
			this.radioButtonFull.Size = new System.Drawing.Size(400, 40);
			this.radioButtonFull.TabIndex = 1;
			this.radioButtonFull.CheckedChanged += new System.EventHandler(this.radioButtonFull_CheckedChanged);
			// 
			// PageManualUpdate
			// 
			this.Controls.Add(this.lastUpdateLabel);
			this.Controls.Add(this.groupBox);
			this.Name = "PageManualUpdate";
			this.Size = new System.Drawing.Size(542, 236);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// When the choice moves, both buttons raise CheckedChanged, one for the button cleared and
		/// one for the button set. Only the checked button writes NextPage, so the order of the two
		/// events does not change the result.
		/// </summary>
		private void radioButtonFull_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonFull.Checked)
			{
				NextPage = "PageManualUpdateFull";
			}
		}

		private void radioButtonIncremental_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonIncremental.Checked)
			{
				NextPage = "PageManualUpdateIncremental";
			}
		}
	}
}
