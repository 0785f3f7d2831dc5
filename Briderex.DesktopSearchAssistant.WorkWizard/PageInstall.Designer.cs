namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    partial class PageInstall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.installLabel = new System.Windows.Forms.Label();
            this.installItem = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(526, 72);
            // 
            // installLabel
            // 
            this.installLabel.Location = new System.Drawing.Point(28, 84);
            this.installLabel.Name = "installLabel";
            this.installLabel.Size = new System.Drawing.Size(88, 16);
            this.installLabel.TabIndex = 1;
            this.installLabel.Text = "install";
            // 
            // installItem
            // 
            this.installItem.AutoSize = true;
            this.installItem.Location = new System.Drawing.Point(86, 84);
            this.installItem.Name = "installItem";
            this.installItem.Size = new System.Drawing.Size(34, 13);
            this.installItem.TabIndex = 2;
            this.installItem.Text = "{item}";
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(24, 104);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(300, 15);
            this.progress.TabIndex = 3;
            // 
            // PageInstall
            // 
            this.Controls.Add(this.progress);
            this.Controls.Add(this.installItem);
            this.Controls.Add(this.installLabel);
            this.Name = "PageInstall";
            this.Size = new System.Drawing.Size(542, 236);
            this.Controls.SetChildIndex(this.installLabel, 0);
            this.Controls.SetChildIndex(this.installItem, 0);
            this.Controls.SetChildIndex(this.progress, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label installLabel;
        private System.Windows.Forms.Label installItem;
        private System.Windows.Forms.ProgressBar progress;
    }
}
