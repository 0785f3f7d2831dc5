namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    partial class PageReadyToInstall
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
            this.clickNextLabel = new System.Windows.Forms.Label();
            this.noteLabel1 = new System.Windows.Forms.Label();
            this.noteLabel2 = new System.Windows.Forms.Label();
            this.noteLabel3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(526, 72);
            // 
            // clickNextLabel
            // 
            this.clickNextLabel.AutoSize = true;
            this.clickNextLabel.Location = new System.Drawing.Point(61, 187);
            this.clickNextLabel.Name = "clickNextLabel";
            this.clickNextLabel.Size = new System.Drawing.Size(49, 13);
            this.clickNextLabel.TabIndex = 1;
            this.clickNextLabel.Text = "message";
            // 
            // noteLabel1
            // 
            this.noteLabel1.AutoSize = true;
            this.noteLabel1.Location = new System.Drawing.Point(61, 38);
            this.noteLabel1.Name = "noteLabel1";
            this.noteLabel1.Size = new System.Drawing.Size(28, 13);
            this.noteLabel1.TabIndex = 2;
            this.noteLabel1.Text = "note";
            // 
            // noteLabel2
            // 
            this.noteLabel2.AutoSize = true;
            this.noteLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel2.ForeColor = System.Drawing.Color.Maroon;
            this.noteLabel2.Location = new System.Drawing.Point(61, 75);
            this.noteLabel2.Name = "noteLabel2";
            this.noteLabel2.Size = new System.Drawing.Size(28, 13);
            this.noteLabel2.TabIndex = 3;
            this.noteLabel2.Text = "note";
            // 
            // noteLabel3
            // 
            this.noteLabel3.AutoSize = true;
            this.noteLabel3.Location = new System.Drawing.Point(61, 112);
            this.noteLabel3.Name = "noteLabel3";
            this.noteLabel3.Size = new System.Drawing.Size(28, 13);
            this.noteLabel3.TabIndex = 4;
            this.noteLabel3.Text = "note";
            // 
            // PageReadyToInstall
            // 
            this.Controls.Add(this.noteLabel3);
            this.Controls.Add(this.noteLabel2);
            this.Controls.Add(this.noteLabel1);
            this.Controls.Add(this.clickNextLabel);
            this.Name = "PageReadyToInstall";
            this.Size = new System.Drawing.Size(542, 236);
            this.Controls.SetChildIndex(this.clickNextLabel, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.noteLabel1, 0);
            this.Controls.SetChildIndex(this.noteLabel2, 0);
            this.Controls.SetChildIndex(this.noteLabel3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label clickNextLabel;
        private System.Windows.Forms.Label noteLabel1;
        private System.Windows.Forms.Label noteLabel2;
        private System.Windows.Forms.Label noteLabel3;
    }
}
