namespace Win
{
    partial class SyncPointRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncPointRegisterForm));
            this.lblUsbDriveDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblUsbDrivesCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.ceShowRegisterForm = new DevExpress.XtraEditors.CheckEdit();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ddlUsbDrives = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSyncSourcePath = new DevExpress.XtraEditors.LabelControl();
            this.txtSyncSourcePath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectSyncSourcePath = new DevExpress.XtraEditors.SimpleButton();
            this.fbdSyncSourcePath = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSelectSyncTargetPath = new DevExpress.XtraEditors.SimpleButton();
            this.txtSyncTargetPath = new DevExpress.XtraEditors.TextEdit();
            this.lblSyncTargetPath = new DevExpress.XtraEditors.LabelControl();
            this.fbdSyncTargetPath = new System.Windows.Forms.FolderBrowserDialog();
            this.lblSyncPointSleepTimeout = new DevExpress.XtraEditors.LabelControl();
            this.txtSyncPointSleepTimeout = new DevExpress.XtraEditors.TextEdit();
            this.ceCreateBackup = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRegisterForm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUsbDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncSourcePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncTargetPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncPointSleepTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreateBackup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsbDriveDescription
            // 
            this.lblUsbDriveDescription.AccessibleDescription = "";
            this.lblUsbDriveDescription.Location = new System.Drawing.Point(12, 41);
            this.lblUsbDriveDescription.Name = "lblUsbDriveDescription";
            this.lblUsbDriveDescription.Size = new System.Drawing.Size(57, 13);
            this.lblUsbDriveDescription.TabIndex = 2;
            this.lblUsbDriveDescription.Text = "Description:";
            // 
            // lblUsbDrivesCaption
            // 
            this.lblUsbDrivesCaption.AccessibleDescription = "";
            this.lblUsbDrivesCaption.Location = new System.Drawing.Point(12, 15);
            this.lblUsbDrivesCaption.Name = "lblUsbDrivesCaption";
            this.lblUsbDrivesCaption.Size = new System.Drawing.Size(118, 13);
            this.lblUsbDrivesCaption.TabIndex = 0;
            this.lblUsbDrivesCaption.Text = "Detected Flash Drives: *";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(154, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(480, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // ceShowRegisterForm
            // 
            this.ceShowRegisterForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ceShowRegisterForm.AutoSizeInLayoutControl = true;
            this.ceShowRegisterForm.Location = new System.Drawing.Point(12, 183);
            this.ceShowRegisterForm.Name = "ceShowRegisterForm";
            this.ceShowRegisterForm.Properties.Caption = "Suggest to register new flash drives if detected";
            this.ceShowRegisterForm.Size = new System.Drawing.Size(270, 19);
            this.ceShowRegisterForm.TabIndex = 13;
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.Location = new System.Drawing.Point(372, 179);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(128, 23);
            this.btnRegister.TabIndex = 14;
            this.btnRegister.Tag = "";
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(506, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ddlUsbDrives
            // 
            this.ddlUsbDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlUsbDrives.Location = new System.Drawing.Point(154, 12);
            this.ddlUsbDrives.Name = "ddlUsbDrives";
            this.ddlUsbDrives.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlUsbDrives.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlUsbDrives.Size = new System.Drawing.Size(480, 20);
            this.ddlUsbDrives.TabIndex = 1;
            this.ddlUsbDrives.SelectedIndexChanged += new System.EventHandler(this.ddlUsbDrives_SelectedIndexChanged);
            // 
            // lblSyncSourcePath
            // 
            this.lblSyncSourcePath.Location = new System.Drawing.Point(12, 67);
            this.lblSyncSourcePath.Name = "lblSyncSourcePath";
            this.lblSyncSourcePath.Size = new System.Drawing.Size(125, 13);
            this.lblSyncSourcePath.TabIndex = 4;
            this.lblSyncSourcePath.Text = "Flash Drive Sync Folder: *";
            // 
            // txtSyncSourcePath
            // 
            this.txtSyncSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSyncSourcePath.Location = new System.Drawing.Point(154, 64);
            this.txtSyncSourcePath.Name = "txtSyncSourcePath";
            this.txtSyncSourcePath.Properties.ReadOnly = true;
            this.txtSyncSourcePath.Size = new System.Drawing.Size(441, 20);
            this.txtSyncSourcePath.TabIndex = 5;
            // 
            // btnSelectSyncSourcePath
            // 
            this.btnSelectSyncSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSyncSourcePath.Location = new System.Drawing.Point(601, 64);
            this.btnSelectSyncSourcePath.Name = "btnSelectSyncSourcePath";
            this.btnSelectSyncSourcePath.Size = new System.Drawing.Size(33, 20);
            this.btnSelectSyncSourcePath.TabIndex = 6;
            this.btnSelectSyncSourcePath.Text = "...";
            this.btnSelectSyncSourcePath.Click += new System.EventHandler(this.btnSelectSyncPath_Click);
            // 
            // btnSelectSyncTargetPath
            // 
            this.btnSelectSyncTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSyncTargetPath.Location = new System.Drawing.Point(601, 90);
            this.btnSelectSyncTargetPath.Name = "btnSelectSyncTargetPath";
            this.btnSelectSyncTargetPath.Size = new System.Drawing.Size(33, 20);
            this.btnSelectSyncTargetPath.TabIndex = 9;
            this.btnSelectSyncTargetPath.Text = "...";
            this.btnSelectSyncTargetPath.Click += new System.EventHandler(this.btnSelectSyncTargetPath_Click);
            // 
            // txtSyncTargetPath
            // 
            this.txtSyncTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSyncTargetPath.Location = new System.Drawing.Point(154, 90);
            this.txtSyncTargetPath.Name = "txtSyncTargetPath";
            this.txtSyncTargetPath.Properties.ReadOnly = true;
            this.txtSyncTargetPath.Size = new System.Drawing.Size(441, 20);
            this.txtSyncTargetPath.TabIndex = 8;
            // 
            // lblSyncTargetPath
            // 
            this.lblSyncTargetPath.Location = new System.Drawing.Point(12, 93);
            this.lblSyncTargetPath.Name = "lblSyncTargetPath";
            this.lblSyncTargetPath.Size = new System.Drawing.Size(119, 13);
            this.lblSyncTargetPath.TabIndex = 7;
            this.lblSyncTargetPath.Text = "Computer Sync Folder: *";
            // 
            // lblSyncPointSleepTimeout
            // 
            this.lblSyncPointSleepTimeout.Location = new System.Drawing.Point(12, 119);
            this.lblSyncPointSleepTimeout.Name = "lblSyncPointSleepTimeout";
            this.lblSyncPointSleepTimeout.Size = new System.Drawing.Size(270, 13);
            this.lblSyncPointSleepTimeout.TabIndex = 10;
            this.lblSyncPointSleepTimeout.Text = "Timeout between consecutive syncronizations, seconds:";
            // 
            // txtSyncPointSleepTimeout
            // 
            this.txtSyncPointSleepTimeout.Location = new System.Drawing.Point(337, 116);
            this.txtSyncPointSleepTimeout.Name = "txtSyncPointSleepTimeout";
            this.txtSyncPointSleepTimeout.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSyncPointSleepTimeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSyncPointSleepTimeout.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtSyncPointSleepTimeout.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSyncPointSleepTimeout.Properties.Mask.ShowPlaceHolders = false;
            this.txtSyncPointSleepTimeout.Properties.MaxLength = 4;
            this.txtSyncPointSleepTimeout.Size = new System.Drawing.Size(36, 20);
            this.txtSyncPointSleepTimeout.TabIndex = 11;
            // 
            // ceCreateBackup
            // 
            this.ceCreateBackup.AutoSizeInLayoutControl = true;
            this.ceCreateBackup.EditValue = true;
            this.ceCreateBackup.Location = new System.Drawing.Point(152, 142);
            this.ceCreateBackup.Name = "ceCreateBackup";
            this.ceCreateBackup.Properties.Caption = "Create backup";
            this.ceCreateBackup.Size = new System.Drawing.Size(227, 19);
            this.ceCreateBackup.TabIndex = 12;
            // 
            // SyncPointRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 214);
            this.Controls.Add(this.ceCreateBackup);
            this.Controls.Add(this.lblSyncPointSleepTimeout);
            this.Controls.Add(this.txtSyncPointSleepTimeout);
            this.Controls.Add(this.btnSelectSyncTargetPath);
            this.Controls.Add(this.txtSyncTargetPath);
            this.Controls.Add(this.lblSyncTargetPath);
            this.Controls.Add(this.btnSelectSyncSourcePath);
            this.Controls.Add(this.txtSyncSourcePath);
            this.Controls.Add(this.lblSyncSourcePath);
            this.Controls.Add(this.ddlUsbDrives);
            this.Controls.Add(this.lblUsbDriveDescription);
            this.Controls.Add(this.lblUsbDrivesCaption);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.ceShowRegisterForm);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(662, 252);
            this.Name = "SyncPointRegisterForm";
            this.Text = "Sync Relationship Registration";
            this.Load += new System.EventHandler(this.RegisterSyncPointForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRegisterForm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUsbDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncSourcePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncTargetPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncPointSleepTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreateBackup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblUsbDriveDescription;
        private DevExpress.XtraEditors.LabelControl lblUsbDrivesCaption;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.CheckEdit ceShowRegisterForm;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit ddlUsbDrives;
        private DevExpress.XtraEditors.LabelControl lblSyncSourcePath;
        private DevExpress.XtraEditors.TextEdit txtSyncSourcePath;
        private DevExpress.XtraEditors.SimpleButton btnSelectSyncSourcePath;
        private System.Windows.Forms.FolderBrowserDialog fbdSyncSourcePath;
        private DevExpress.XtraEditors.SimpleButton btnSelectSyncTargetPath;
        private DevExpress.XtraEditors.TextEdit txtSyncTargetPath;
        private DevExpress.XtraEditors.LabelControl lblSyncTargetPath;
        private System.Windows.Forms.FolderBrowserDialog fbdSyncTargetPath;
        private DevExpress.XtraEditors.LabelControl lblSyncPointSleepTimeout;
        private DevExpress.XtraEditors.TextEdit txtSyncPointSleepTimeout;
        private DevExpress.XtraEditors.CheckEdit ceCreateBackup;
    }
}
