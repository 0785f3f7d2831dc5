using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;

using Briderex.DesktopSearchAssistant.Utilities;
using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	 /// <summary>
	 /// pageErrorLog class.
	 /// </summary>

	public class PageErrorLog: BasePage
	{
		// Private eventLog based on our class.
		private EventLog eventLog;
		/// <summary>
		/// Read-only multiline box that shows the event log text.
		/// </summary>
		private System.Windows.Forms.TextBox eventMessages;
		private System.Windows.Forms.CheckBox checkBoxClearMessages;
		private System.ComponentModel.IContainer components;

		public PageErrorLog()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it sets the text of controls created
			// there.
			InitializeThisPage();
			//Use the application's event log
			eventLog = BriderexEventLog.GetEventLog;
		}
		/// <summary>
		/// We must initialize our page.
		/// </summary>
		private void InitializeThisPage()
		{
			//Set vars in BasePage and displays
			this.Logo 			= Resources.briderexLogo;
			Description.Text 	= Resources.PageEventLog_Description;
			// Always leads to the finish page.
			NextPage 				= FinishPage;		
			PageDescription 		= Description.Text;
			PageTitle 			= Resources.PageEventLog_Title;
			ShowPage += new ShowPageEventHandler(this.PageErrorLog_ShowPage);
			checkBoxClearMessages.Text = Resources.PageEventLog_ClearMessage;
		}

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
			this.eventMessages = new System.Windows.Forms.TextBox();
			this.checkBoxClearMessages = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Size = new System.Drawing.Size(526, 72);
			// 
			// eventMessages
			// 
			this.eventMessages.Cursor = System.Windows.Forms.Cursors.Default;
			this.eventMessages.Location = new System.Drawing.Point(8, 8);
			this.eventMessages.Multiline = true;
			this.eventMessages.Name = "eventMessages";
			this.eventMessages.ReadOnly = true;
			this.eventMessages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.eventMessages.Size = new System.Drawing.Size(522, 211);
			this.eventMessages.TabIndex = 1;
			// 
			// checkBoxClearMessages
			// 
			this.checkBoxClearMessages.AutoSize = true;
			this.checkBoxClearMessages.Location = new System.Drawing.Point(8, 225);
			this.checkBoxClearMessages.Name = "checkBoxClearMessages";
			this.checkBoxClearMessages.Size = new System.Drawing.Size(68, 17);
			this.checkBoxClearMessages.TabIndex = 2;
			this.checkBoxClearMessages.Text = "message";
			this.checkBoxClearMessages.UseVisualStyleBackColor = true;
			this.checkBoxClearMessages.CheckedChanged += new System.EventHandler(this.checkBoxClearMessages_CheckedChanged);
			// 
			// PageErrorLog
			// 
			this.Controls.Add(this.eventMessages);
			this.Controls.Add(this.checkBoxClearMessages);
			this.Name = "PageErrorLog";
			this.Size = new System.Drawing.Size(542, 245);
			this.Controls.SetChildIndex(this.checkBoxClearMessages, 0);
			this.Controls.SetChildIndex(this.eventMessages, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		/// <summary>
		/// Rebuilds the text every time the page is shown, so entries logged since the last visit
		/// appear.
		/// </summary>
		private void PageErrorLog_ShowPage(object sender, ShowPageEventArgs e)
		{//Fill displays
			StringBuilder message = new StringBuilder();

			// Obtain the needed object.
			EventLogEntryCollection entries = eventLog.Entries;
			// See if there are any message.
			if (entries.Count == 0)
			{
				// No messages. Let the customer know.
				eventMessages.Text = Resources.PageEventLog_NoMessages;
				// With an empty log the box shows the no-messages text and the loop is skipped.
				return;
			}			

			// Format the information and put it into eventMessage Text box.
			for (int i=0; i<entries.Count; i++)
			{
				// Format the ouput using message and timestamp.
				message.Append(String.Format(Resources.PageEventLog_MessageTemplate, entries[i].Message,entries[i].TimeGenerated ));
				// One line per entry, formatted from its message and the time it was generated.
				message.Append(      Environment.NewLine);

			}
			// View the messages.
			eventMessages.Text = message.ToString();
		}
		/// <summary>
		/// When the Clear Messages check box is checked, the event log is cleared.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxClearMessages_CheckedChanged(object sender, EventArgs e)
		{	
			if (checkBoxClearMessages.Checked)
			{
				eventLog.Clear();
				eventMessages.Text = "";
			}
		}
	}
}
