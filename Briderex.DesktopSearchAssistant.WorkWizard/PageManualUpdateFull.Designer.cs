namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    partial class PageManualUpdateFull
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
            this.updateLabel = new System.Windows.Forms.Label();
            this.updateItem = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(526, 72);
            // 
            // updateLabel
            // 
            this.updateLabel.Location = new System.Drawing.Point(28, 84);
            this.updateLabel.Name = "updateLabel";
            this.updateLabel.Size = new System.Drawing.Size(61, 16);
            this.updateLabel.TabIndex = 1;
            this.updateLabel.Text = "update";
            // 
            // updateItem
            // 
            this.updateItem.AutoSize = true;
            this.updateItem.Location = new System.Drawing.Point(86, 84);
            this.updateItem.Name = "updateItem";
            this.updateItem.Size = new System.Drawing.Size(34, 13);
            this.updateItem.TabIndex = 2;
            this.updateItem.Text = "{item}";
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(24, 104);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(300, 15);
            this.progress.TabIndex = 3;
            // 
            // PageManualUpdateFull
            // 
            this.Controls.Add(this.progress);
            this.Controls.Add(this.updateItem);
            this.Controls.Add(this.updateLabel);
            this.Name = "PageManualUpdateFull";
            this.Size = new System.Drawing.Size(542, 236);
            this.Controls.SetChildIndex(this.updateLabel, 0);
            this.Controls.SetChildIndex(this.updateItem, 0);
            this.Controls.SetChildIndex(this.progress, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label updateLabel;
        private System.Windows.Forms.Label updateItem;
        private System.Windows.Forms.ProgressBar progress;
    }
}
