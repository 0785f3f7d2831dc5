/*
 * Final page of the uninstall path: it fills its description, title and farewell label from
 * resources and marks itself finished, so the wizard ends here. The constructor builds the
 * controls first, then applies text and navigation settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Briderex.DesktopSearchAssistant.WorkWizard.Properties;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    /// <summary>
    /// Completed page for the uninstall process
    /// </summary>
    public class PageUninstallCompleted : BaseExteriorPage
    {
        # region PUBLIC

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PageUninstallCompleted()
        {
            // Must run before InitializeThisPage, because goodByeLabel is only created here and
            // setting its Text earlier would throw a null reference.
            this.InitializeComponent();

            this.InitializeThisPage();
        }

        #endregion

        #region PRIVATE

        private void InitializeThisPage()
        {
            this.Description.Text = Properties.Resources.PageUninstallCompleted_Description;
            // Flags this page as an end of the wizard; NextPage points at FinishPage rather than
            // another named page.
            this.IsFinished = true;
            this.NextPage = FinishPage;
            // Copies the description text set just above, so both always show the same resource
            // string.
            this.PageDescription = this.Description.Text;
            this.PageTitle = Properties.Resources.PageUninstallCompleted_Title;
            this.goodByeLabel.Text = Properties.Resources.PageUninstallCompleted_LabelText;
        }

        #region Dispose(Boolean)
        /// <summary>
        /// Release resources used by this PageUninstallCompleted.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only
        /// unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region IContainer components
        private IContainer components = null;
        #endregion

        private Label goodByeLabel;

        #region InitializeComponent()
        /// <summary>
        /// Initializes this PageUninstallCompleted's visual aspects.
        /// </summary>
        private void InitializeComponent()
        {
            this.goodByeLabel = new System.Windows.Forms.Label();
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
            this.goodByeLabel.TabIndex = 1;
            this.goodByeLabel.Text = "message";
            // 
            // PageUninstallCompleted
            // 
            this.Controls.Add(this.goodByeLabel);
            this.Name = "PageUninstallCompleted";
            this.Size = new System.Drawing.Size(394, 313);
            this.Controls.SetChildIndex(this.goodByeLabel, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
