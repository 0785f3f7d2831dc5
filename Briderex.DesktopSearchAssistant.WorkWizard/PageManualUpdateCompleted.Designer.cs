namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    partial class PageManualUpdateCompleted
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
            this.goodByeLabel = new System.Windows.Forms.Label();
            this.numRecordsLabel = new System.Windows.Forms.Label();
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
            // numRecordsLabel
            // 
            this.numRecordsLabel.AutoSize = true;
            this.numRecordsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRecordsLabel.ForeColor = System.Drawing.Color.Maroon;
            this.numRecordsLabel.Location = new System.Drawing.Point(9, 192);
            this.numRecordsLabel.Name = "numRecordsLabel";
            this.numRecordsLabel.Size = new System.Drawing.Size(79, 16);
            this.numRecordsLabel.TabIndex = 2;
            this.numRecordsLabel.Text = "numrecords";
            // 
            // PageManualUpdateCompleted
            // 
            this.Controls.Add(this.goodByeLabel);
            this.Controls.Add(this.numRecordsLabel);
            this.Name = "PageManualUpdateCompleted";
            this.Size = new System.Drawing.Size(394, 313);
            this.Controls.SetChildIndex(this.numRecordsLabel, 0);
            this.Controls.SetChildIndex(this.goodByeLabel, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label goodByeLabel;
        private System.Windows.Forms.Label numRecordsLabel;
    }
}
