namespace Briderex.DesktopSearchAssistant.ProtocolHelper
{
	public partial class FileDetailsDisplay
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label fileDetailsLabel;
		private System.Windows.Forms.Label insertDiskLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label fileName;
		private System.Windows.Forms.Label sizeLabel;
		private System.Windows.Forms.Label lastModifiedLabel;
		private System.Windows.Forms.Label fileSize;
		private System.Windows.Forms.Label fileLastModified;
		private System.Windows.Forms.Label mediaTitleLabel;
		private System.Windows.Forms.Label mediaTypeLabel;
		private System.Windows.Forms.Label filePathLabel;
		private System.Windows.Forms.Label slotLabel;
		private System.Windows.Forms.Label locationLabel;
		private System.Windows.Forms.Label fileNameLabel;
		private System.Windows.Forms.Label fileMediaTitle;
		private System.Windows.Forms.Label filePath;
		private System.Windows.Forms.Label fileMediaType;
		private System.Windows.Forms.Label fileLocation;
		private System.Windows.Forms.Label fileSlot;
		private System.Windows.Forms.PictureBox icon1PictureBox;
		private System.Windows.Forms.PictureBox icon2PictureBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDetailsDisplay));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.fileDetailsLabel = new System.Windows.Forms.Label();
			this.insertDiskLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.fileName = new System.Windows.Forms.Label();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.lastModifiedLabel = new System.Windows.Forms.Label();
			this.fileSize = new System.Windows.Forms.Label();
			this.fileLastModified = new System.Windows.Forms.Label();
			this.mediaTitleLabel = new System.Windows.Forms.Label();
			this.mediaTypeLabel = new System.Windows.Forms.Label();
			this.filePathLabel = new System.Windows.Forms.Label();
			this.slotLabel = new System.Windows.Forms.Label();
			this.locationLabel = new System.Windows.Forms.Label();
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.fileMediaTitle = new System.Windows.Forms.Label();
			this.filePath = new System.Windows.Forms.Label();
			this.fileMediaType = new System.Windows.Forms.Label();
			this.fileLocation = new System.Windows.Forms.Label();
			this.fileSlot = new System.Windows.Forms.Label();
			this.icon1PictureBox = new System.Windows.Forms.PictureBox();
			this.icon2PictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icon1PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icon2PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Image = Properties.Resources.briderexLogo;
			this.pictureBox.Location = new System.Drawing.Point(276, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(137, 48);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// fileDetailsLabel
			// 
			this.fileDetailsLabel.AutoSize = true;
			this.fileDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileDetailsLabel.ForeColor = System.Drawing.Color.Black;
			this.fileDetailsLabel.Location = new System.Drawing.Point(12, 79);
			this.fileDetailsLabel.Name = "fileDetailsLabel";
			this.fileDetailsLabel.Size = new System.Drawing.Size(78, 17);
			this.fileDetailsLabel.TabIndex = 1;
			this.fileDetailsLabel.Text = "filedetails";
			// 
			// insertDiskLabel
			// 
			this.insertDiskLabel.AutoSize = true;
			this.insertDiskLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.insertDiskLabel.ForeColor = System.Drawing.Color.Black;
			this.insertDiskLabel.Location = new System.Drawing.Point(12, 175);
			this.insertDiskLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.insertDiskLabel.Name = "insertDiskLabel";
			this.insertDiskLabel.Size = new System.Drawing.Size(51, 13);
			this.insertDiskLabel.TabIndex = 3;
			this.insertDiskLabel.Text = "insertdisk";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okButton.Location = new System.Drawing.Point(338, 276);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// fileName
			// 
			this.fileName.AutoEllipsis = true;
			this.fileName.AutoSize = true;
			this.fileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileName.ForeColor = System.Drawing.Color.Black;
			this.fileName.Location = new System.Drawing.Point(119, 112);
			this.fileName.MaximumSize = new System.Drawing.Size(335, 20);
			this.fileName.Name = "fileName";
			this.fileName.UseMnemonic = false;
			this.fileName.Size = new System.Drawing.Size(46, 13);
			this.fileName.TabIndex = 14;
			this.fileName.Text = "filename";
			// 
			// sizeLabel
			// 
			this.sizeLabel.AutoEllipsis = true;
			this.sizeLabel.AutoSize = true;
			this.sizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sizeLabel.ForeColor = System.Drawing.Color.Black;
			this.sizeLabel.Location = new System.Drawing.Point(12, 129);
			this.sizeLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.sizeLabel.Name = "sizeLabel";
			this.sizeLabel.Size = new System.Drawing.Size(25, 13);
			this.sizeLabel.TabIndex = 17;
			this.sizeLabel.Text = "size";
			// 
			// lastModifiedLabel
			// 
			this.lastModifiedLabel.AutoEllipsis = true;
			this.lastModifiedLabel.AutoSize = true;
			this.lastModifiedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lastModifiedLabel.ForeColor = System.Drawing.Color.Black;
			this.lastModifiedLabel.Location = new System.Drawing.Point(12, 146);
			this.lastModifiedLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.lastModifiedLabel.Name = "lastModifiedLabel";
			this.lastModifiedLabel.Size = new System.Drawing.Size(62, 13);
			this.lastModifiedLabel.TabIndex = 19;
			this.lastModifiedLabel.Text = "lastmodified";
			// 
			// fileSize
			// 
			this.fileSize.AutoEllipsis = true;
			this.fileSize.AutoSize = true;
			this.fileSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileSize.ForeColor = System.Drawing.Color.Black;
			this.fileSize.Location = new System.Drawing.Point(119, 129);
			this.fileSize.MaximumSize = new System.Drawing.Size(300, 20);
			this.fileSize.Name = "fileSize";
			this.fileSize.Size = new System.Drawing.Size(38, 13);
			this.fileSize.TabIndex = 20;
			this.fileSize.Text = "filesize";
			// 
			// fileLastModified
			// 
			this.fileLastModified.AutoEllipsis = true;
			this.fileLastModified.AutoSize = true;
			this.fileLastModified.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileLastModified.ForeColor = System.Drawing.Color.Black;
			this.fileLastModified.Location = new System.Drawing.Point(119, 146);
			this.fileLastModified.MaximumSize = new System.Drawing.Size(490, 20);
			this.fileLastModified.Name = "fileLastModified";
			this.fileLastModified.Size = new System.Drawing.Size(75, 13);
			this.fileLastModified.TabIndex = 21;
			this.fileLastModified.Text = "filelastmodified";
			// 
			// mediaTitleLabel
			// 
			this.mediaTitleLabel.AutoEllipsis = true;
			this.mediaTitleLabel.AutoSize = true;
			this.mediaTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mediaTitleLabel.ForeColor = System.Drawing.Color.Black;
			this.mediaTitleLabel.Location = new System.Drawing.Point(12, 213);
			this.mediaTitleLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.mediaTitleLabel.Name = "mediaTitleLabel";
			this.mediaTitleLabel.Size = new System.Drawing.Size(51, 13);
			this.mediaTitleLabel.TabIndex = 22;
			this.mediaTitleLabel.Text = "mediatitle";
			// 
			// mediaTypeLabel
			// 
			this.mediaTypeLabel.AutoEllipsis = true;
			this.mediaTypeLabel.AutoSize = true;
			this.mediaTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mediaTypeLabel.ForeColor = System.Drawing.Color.Black;
			this.mediaTypeLabel.Location = new System.Drawing.Point(12, 247);
			this.mediaTypeLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.mediaTypeLabel.Name = "mediaTypeLabel";
			this.mediaTypeLabel.Size = new System.Drawing.Size(55, 13);
			this.mediaTypeLabel.TabIndex = 24;
			this.mediaTypeLabel.Text = "mediatype";
			// 
			// filePathLabel
			// 
			this.filePathLabel.AutoEllipsis = true;
			this.filePathLabel.AutoSize = true;
			this.filePathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.filePathLabel.ForeColor = System.Drawing.Color.Black;
			this.filePathLabel.Location = new System.Drawing.Point(12, 230);
			this.filePathLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.filePathLabel.Name = "filePathLabel";
			this.filePathLabel.Size = new System.Drawing.Size(41, 13);
			this.filePathLabel.TabIndex = 23;
			this.filePathLabel.Text = "filepath";
			// 
			// slotLabel
			// 
			this.slotLabel.AutoEllipsis = true;
			this.slotLabel.AutoSize = true;
			this.slotLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.slotLabel.ForeColor = System.Drawing.Color.Black;
			this.slotLabel.Location = new System.Drawing.Point(12, 264);
			this.slotLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.slotLabel.Name = "slotLabel";
			this.slotLabel.Size = new System.Drawing.Size(23, 13);
			this.slotLabel.TabIndex = 25;
			this.slotLabel.Text = "slot";
			// 
			// locationLabel
			// 
			this.locationLabel.AutoEllipsis = true;
			this.locationLabel.AutoSize = true;
			this.locationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.locationLabel.ForeColor = System.Drawing.Color.Black;
			this.locationLabel.Location = new System.Drawing.Point(12, 281);
			this.locationLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(44, 13);
			this.locationLabel.TabIndex = 26;
			this.locationLabel.Text = "location";
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.AutoEllipsis = true;
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileNameLabel.ForeColor = System.Drawing.Color.Black;
			this.fileNameLabel.Location = new System.Drawing.Point(12, 112);
			this.fileNameLabel.MaximumSize = new System.Drawing.Size(350, 0);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.Size = new System.Drawing.Size(46, 13);
			this.fileNameLabel.TabIndex = 7;
			this.fileNameLabel.Text = "filename";
			// 
			// fileMediaTitle
			// 
			this.fileMediaTitle.AutoEllipsis = true;
			this.fileMediaTitle.AutoSize = true;
			this.fileMediaTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileMediaTitle.ForeColor = System.Drawing.Color.Black;
			this.fileMediaTitle.Location = new System.Drawing.Point(119, 213);
			this.fileMediaTitle.MaximumSize = new System.Drawing.Size(490, 20);
			this.fileMediaTitle.Name = "fileMediaTitle";
			this.fileMediaTitle.UseMnemonic = false;
			this.fileMediaTitle.Size = new System.Drawing.Size(51, 13);
			this.fileMediaTitle.TabIndex = 27;
			this.fileMediaTitle.Text = "mediatitle";
			// 
			// filePath
			// 
			this.filePath.AutoEllipsis = true;
			this.filePath.AutoSize = true;
			this.filePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.filePath.ForeColor = System.Drawing.Color.Black;
			this.filePath.Location = new System.Drawing.Point(119, 230);
			this.filePath.MaximumSize = new System.Drawing.Size(490, 20);
			this.filePath.Name = "filePath";
			this.filePath.UseMnemonic = false;
			this.filePath.Size = new System.Drawing.Size(41, 13);
			this.filePath.TabIndex = 28;
			this.filePath.Text = "filepath";
			// 
			// fileMediaType
			// 
			this.fileMediaType.AutoEllipsis = true;
			this.fileMediaType.AutoSize = true;
			this.fileMediaType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileMediaType.ForeColor = System.Drawing.Color.Black;
			this.fileMediaType.Location = new System.Drawing.Point(119, 247);
			this.fileMediaType.MaximumSize = new System.Drawing.Size(490, 20);
			this.fileMediaType.Name = "fileMediaType";
			this.fileMediaType.UseMnemonic = false;
			this.fileMediaType.Size = new System.Drawing.Size(55, 13);
			this.fileMediaType.TabIndex = 29;
			this.fileMediaType.Text = "mediatype";
			// 
			// fileLocation
			// 
			this.fileLocation.AutoEllipsis = true;
			this.fileLocation.AutoSize = true;
			this.fileLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileLocation.ForeColor = System.Drawing.Color.Black;
			this.fileLocation.Location = new System.Drawing.Point(119, 281);
			this.fileLocation.MaximumSize = new System.Drawing.Size(490, 40);
			this.fileLocation.Name = "fileLocation";
			this.fileLocation.UseMnemonic = false;
			this.fileLocation.Size = new System.Drawing.Size(44, 13);
			this.fileLocation.TabIndex = 30;
			this.fileLocation.Text = "location";
			// 
			// fileSlot
			// 
			this.fileSlot.AutoEllipsis = true;
			this.fileSlot.AutoSize = true;
			this.fileSlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileSlot.ForeColor = System.Drawing.Color.Black;
			this.fileSlot.Location = new System.Drawing.Point(119, 264);
			this.fileSlot.MaximumSize = new System.Drawing.Size(490, 20);
			this.fileSlot.Name = "fileSlot";
			this.fileSlot.UseMnemonic = false;
			this.fileSlot.Size = new System.Drawing.Size(23, 13);
			this.fileSlot.TabIndex = 31;
			this.fileSlot.Text = "slot";
			// 
			// icon1PictureBox
			// 
			this.icon1PictureBox.Location = new System.Drawing.Point(12, 12);
			this.icon1PictureBox.Name = "icon1PictureBox";
			this.icon1PictureBox.Size = new System.Drawing.Size(48, 48);
			this.icon1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.icon1PictureBox.TabIndex = 33;
			this.icon1PictureBox.TabStop = false;
			// 
			// icon2PictureBox
			// 
			this.icon2PictureBox.Location = new System.Drawing.Point(75, 12);
			this.icon2PictureBox.Name = "icon2PictureBox";
			this.icon2PictureBox.Size = new System.Drawing.Size(48, 48);
			this.icon2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.icon2PictureBox.TabIndex = 34;
			this.icon2PictureBox.TabStop = false;
			// 
			// FileDetailsDisplay
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(424, 312);
			this.Controls.Add(this.icon2PictureBox);
			this.Controls.Add(this.icon1PictureBox);
			this.Controls.Add(this.fileSlot);
			this.Controls.Add(this.fileLocation);
			this.Controls.Add(this.fileMediaType);
			this.Controls.Add(this.filePath);
			this.Controls.Add(this.fileMediaTitle);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.slotLabel);
			this.Controls.Add(this.mediaTypeLabel);
			this.Controls.Add(this.filePathLabel);
			this.Controls.Add(this.mediaTitleLabel);
			this.Controls.Add(this.fileLastModified);
			this.Controls.Add(this.fileSize);
			this.Controls.Add(this.lastModifiedLabel);
			this.Controls.Add(this.sizeLabel);
			this.Controls.Add(this.fileName);
			this.Controls.Add(this.fileNameLabel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.insertDiskLabel);
			this.Controls.Add(this.fileDetailsLabel);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FileDetailsDisplay";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "title";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icon1PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icon2PictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
