namespace Win
{
    partial class BackupCreateForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupCreateForm));
            this.lblUsbDriveDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnBackup = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblBackupSourcePath = new DevExpress.XtraEditors.LabelControl();
            this.txtBackupSourcePath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectBackupTargetPath = new DevExpress.XtraEditors.SimpleButton();
            this.txtBackupTargetPath = new DevExpress.XtraEditors.TextEdit();
            this.lblBackupTargetPath = new DevExpress.XtraEditors.LabelControl();
            this.fbdBackupTargetPath = new System.Windows.Forms.FolderBrowserDialog();
            this.lblProgressInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblZipCaption = new DevExpress.XtraEditors.LabelControl();
            this.pbZip = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblSuggestToBackupEveryNDays = new DevExpress.XtraEditors.LabelControl();
            this.txtSuggestToBackupEveryNDays = new DevExpress.XtraEditors.TextEdit();
            this.lblDays = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupSourcePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupTargetPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuggestToBackupEveryNDays.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsbDriveDescription
            // 
            this.lblUsbDriveDescription.AccessibleDescription = "";
            this.lblUsbDriveDescription.Location = new System.Drawing.Point(12, 15);
            this.lblUsbDriveDescription.Name = "lblUsbDriveDescription";
            this.lblUsbDriveDescription.Size = new System.Drawing.Size(57, 13);
            this.lblUsbDriveDescription.TabIndex = 0;
            this.lblUsbDriveDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(178, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(456, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackup.Location = new System.Drawing.Point(372, 181);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(128, 23);
            this.btnBackup.TabIndex = 13;
            this.btnBackup.Tag = "";
            this.btnBackup.Text = "Backup";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(506, 181);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblBackupSourcePath
            // 
            this.lblBackupSourcePath.Location = new System.Drawing.Point(12, 41);
            this.lblBackupSourcePath.Name = "lblBackupSourcePath";
            this.lblBackupSourcePath.Size = new System.Drawing.Size(93, 13);
            this.lblBackupSourcePath.TabIndex = 2;
            this.lblBackupSourcePath.Text = "Flash Drive Folder: ";
            // 
            // txtBackupSourcePath
            // 
            this.txtBackupSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupSourcePath.Location = new System.Drawing.Point(178, 38);
            this.txtBackupSourcePath.Name = "txtBackupSourcePath";
            this.txtBackupSourcePath.Properties.ReadOnly = true;
            this.txtBackupSourcePath.Size = new System.Drawing.Size(456, 20);
            this.txtBackupSourcePath.TabIndex = 3;
            // 
            // btnSelectBackupTargetPath
            // 
            this.btnSelectBackupTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectBackupTargetPath.Location = new System.Drawing.Point(601, 64);
            this.btnSelectBackupTargetPath.Name = "btnSelectBackupTargetPath";
            this.btnSelectBackupTargetPath.Size = new System.Drawing.Size(33, 20);
            this.btnSelectBackupTargetPath.TabIndex = 6;
            this.btnSelectBackupTargetPath.Text = "...";
            this.btnSelectBackupTargetPath.Click += new System.EventHandler(this.btnSelectBackupTargetPath_Click);
            // 
            // txtBackupTargetPath
            // 
            this.txtBackupTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupTargetPath.Location = new System.Drawing.Point(178, 64);
            this.txtBackupTargetPath.Name = "txtBackupTargetPath";
            this.txtBackupTargetPath.Properties.ReadOnly = true;
            this.txtBackupTargetPath.Size = new System.Drawing.Size(417, 20);
            this.txtBackupTargetPath.TabIndex = 5;
            // 
            // lblBackupTargetPath
            // 
            this.lblBackupTargetPath.Location = new System.Drawing.Point(12, 67);
            this.lblBackupTargetPath.Name = "lblBackupTargetPath";
            this.lblBackupTargetPath.Size = new System.Drawing.Size(116, 13);
            this.lblBackupTargetPath.TabIndex = 4;
            this.lblBackupTargetPath.Text = "Computer Backup File: *";
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.Location = new System.Drawing.Point(178, 143);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new System.Drawing.Size(65, 13);
            this.lblProgressInfo.TabIndex = 12;
            this.lblProgressInfo.Text = "Progress Info";
            this.lblProgressInfo.Visible = false;
            // 
            // lblZipCaption
            // 
            this.lblZipCaption.Location = new System.Drawing.Point(12, 119);
            this.lblZipCaption.Name = "lblZipCaption";
            this.lblZipCaption.Size = new System.Drawing.Size(83, 13);
            this.lblZipCaption.TabIndex = 10;
            this.lblZipCaption.Text = "Backup progress:";
            // 
            // pbZip
            // 
            this.pbZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbZip.Location = new System.Drawing.Point(178, 119);
            this.pbZip.Name = "pbZip";
            this.pbZip.Size = new System.Drawing.Size(456, 18);
            this.pbZip.TabIndex = 11;
            // 
            // lblSuggestToBackupEveryNDays
            // 
            this.lblSuggestToBackupEveryNDays.Location = new System.Drawing.Point(12, 93);
            this.lblSuggestToBackupEveryNDays.Name = "lblSuggestToBackupEveryNDays";
            this.lblSuggestToBackupEveryNDays.Size = new System.Drawing.Size(150, 13);
            this.lblSuggestToBackupEveryNDays.TabIndex = 7;
            this.lblSuggestToBackupEveryNDays.Text = "Remind to create backup every";
            // 
            // txtSuggestToBackupEveryNDays
            // 
            this.txtSuggestToBackupEveryNDays.Location = new System.Drawing.Point(178, 90);
            this.txtSuggestToBackupEveryNDays.Name = "txtSuggestToBackupEveryNDays";
            this.txtSuggestToBackupEveryNDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSuggestToBackupEveryNDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSuggestToBackupEveryNDays.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtSuggestToBackupEveryNDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSuggestToBackupEveryNDays.Properties.Mask.ShowPlaceHolders = false;
            this.txtSuggestToBackupEveryNDays.Properties.MaxLength = 4;
            this.txtSuggestToBackupEveryNDays.Size = new System.Drawing.Size(36, 20);
            this.txtSuggestToBackupEveryNDays.TabIndex = 8;
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(220, 93);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(235, 13);
            this.lblDays.TabIndex = 9;
            this.lblDays.Text = "days, use blank or zero value to disable reminder";
            // 
            // BackupCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 216);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.lblSuggestToBackupEveryNDays);
            this.Controls.Add(this.txtSuggestToBackupEveryNDays);
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.lblZipCaption);
            this.Controls.Add(this.pbZip);
            this.Controls.Add(this.btnSelectBackupTargetPath);
            this.Controls.Add(this.txtBackupTargetPath);
            this.Controls.Add(this.lblBackupTargetPath);
            this.Controls.Add(this.txtBackupSourcePath);
            this.Controls.Add(this.lblBackupSourcePath);
            this.Controls.Add(this.lblUsbDriveDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(662, 254);
            this.Name = "BackupCreateForm";
            this.Text = "Create Backup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupCreateForm_FormClosing);
            this.Load += new System.EventHandler(this.BackupCreateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupSourcePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupTargetPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuggestToBackupEveryNDays.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblUsbDriveDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.SimpleButton btnBackup;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblBackupSourcePath;
        private DevExpress.XtraEditors.TextEdit txtBackupSourcePath;
        private DevExpress.XtraEditors.SimpleButton btnSelectBackupTargetPath;
        private DevExpress.XtraEditors.TextEdit txtBackupTargetPath;
        private DevExpress.XtraEditors.LabelControl lblBackupTargetPath;
        private System.Windows.Forms.FolderBrowserDialog fbdBackupTargetPath;
        private DevExpress.XtraEditors.LabelControl lblProgressInfo;
        private DevExpress.XtraEditors.LabelControl lblZipCaption;
        private DevExpress.XtraEditors.ProgressBarControl pbZip;
        private DevExpress.XtraEditors.LabelControl lblSuggestToBackupEveryNDays;
        private DevExpress.XtraEditors.TextEdit txtSuggestToBackupEveryNDays;
        private DevExpress.XtraEditors.LabelControl lblDays;
    }
}
