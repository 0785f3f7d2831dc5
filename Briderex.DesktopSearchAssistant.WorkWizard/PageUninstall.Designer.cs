namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    partial class PageUninstall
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
            this.removeLabel = new System.Windows.Forms.Label();
            this.removeItem = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(526, 72);
            // 
            // removeLabel
            // 
            this.removeLabel.Location = new System.Drawing.Point(28, 84);
            this.removeLabel.Name = "removeLabel";
            this.removeLabel.Size = new System.Drawing.Size(61, 16);
            this.removeLabel.TabIndex = 1;
            this.removeLabel.Text = "remove";
            // 
            // removeItem
            // 
            this.removeItem.AutoSize = true;
            this.removeItem.Location = new System.Drawing.Point(86, 84);
            this.removeItem.Name = "removeItem";
            this.removeItem.Size = new System.Drawing.Size(34, 13);
            this.removeItem.TabIndex = 2;
            this.removeItem.Text = "{item}";
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(24, 104);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(300, 15);
            this.progress.TabIndex = 3;
            // 
            // PageUninstall
            // 
            this.Controls.Add(this.progress);
            this.Controls.Add(this.removeItem);
            this.Controls.Add(this.removeLabel);
            this.Name = "PageUninstall";
            this.Size = new System.Drawing.Size(542, 236);
            this.Controls.SetChildIndex(this.removeLabel, 0);
            this.Controls.SetChildIndex(this.removeItem, 0);
            this.Controls.SetChildIndex(this.progress, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label removeLabel;
        private System.Windows.Forms.Label removeItem;
        private System.Windows.Forms.ProgressBar progress;
    }
}
