namespace Win
{
  partial class BackupReminderForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupReminderForm));
      this.lblTitle = new DevExpress.XtraEditors.LabelControl();
      this.rbYes = new System.Windows.Forms.RadioButton();
      this.lblOverwritePreviousBackup = new DevExpress.XtraEditors.LabelControl();
      this.rbOverwriteYes = new System.Windows.Forms.RadioButton();
      this.rbOverwriteNo = new System.Windows.Forms.RadioButton();
      this.ceRememberMyChoice = new DevExpress.XtraEditors.CheckEdit();
      this.rbNo = new System.Windows.Forms.RadioButton();
      this.txtRemindDays = new DevExpress.XtraEditors.TextEdit();
      this.lblRemindMe = new DevExpress.XtraEditors.LabelControl();
      this.lblDays = new DevExpress.XtraEditors.LabelControl();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.pnlOverwrite = new System.Windows.Forms.Panel();
      this.txtSyncTargetPath = new DevExpress.XtraEditors.TextEdit();
      this.lblSyncTargetPath = new DevExpress.XtraEditors.LabelControl();
      this.txtSyncSourcePath = new DevExpress.XtraEditors.TextEdit();
      this.lblSyncSourcePath = new DevExpress.XtraEditors.LabelControl();
      this.lblUsbDriveDescription = new DevExpress.XtraEditors.LabelControl();
      this.txtDescription = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.ceRememberMyChoice.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRemindDays.Properties)).BeginInit();
      this.pnlOverwrite.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyncTargetPath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyncSourcePath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      base.SuspendLayout();
      this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Appearance.Options.UseFont = true;
      this.lblTitle.Location = new System.Drawing.Point(6, 108);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(472, 13);
      this.lblTitle.TabIndex = 6;
      this.lblTitle.Text = "It has been {0} days since your last backup. Do you want to back up your files no" +
    "w?";
      this.rbYes.AutoSize = true;
      this.rbYes.Location = new System.Drawing.Point(6, 127);
      this.rbYes.Name = "rbYes";
      this.rbYes.Size = new System.Drawing.Size(42, 17);
      this.rbYes.TabIndex = 7;
      this.rbYes.TabStop = true;
      this.rbYes.Text = "Yes";
      this.rbYes.UseVisualStyleBackColor = true;
      this.rbYes.Click += new System.EventHandler(this.rbl_Click);
      this.lblOverwritePreviousBackup.Location = new System.Drawing.Point(30, 150);
      this.lblOverwritePreviousBackup.Name = "lblOverwritePreviousBackup";
      this.lblOverwritePreviousBackup.Size = new System.Drawing.Size(134, 13);
      this.lblOverwritePreviousBackup.TabIndex = 8;
      this.lblOverwritePreviousBackup.Text = "Overwrite previous backup?";
      this.rbOverwriteYes.AutoSize = true;
      this.rbOverwriteYes.Enabled = false;
      this.rbOverwriteYes.Location = new System.Drawing.Point(0, 0);
      this.rbOverwriteYes.Name = "rbOverwriteYes";
      this.rbOverwriteYes.Size = new System.Drawing.Size(42, 17);
      this.rbOverwriteYes.TabIndex = 0;
      this.rbOverwriteYes.TabStop = true;
      this.rbOverwriteYes.Text = "Yes";
      this.rbOverwriteYes.UseVisualStyleBackColor = true;
      this.rbOverwriteNo.AutoSize = true;
      this.rbOverwriteNo.Enabled = false;
      this.rbOverwriteNo.Location = new System.Drawing.Point(0, 23);
      this.rbOverwriteNo.Name = "rbOverwriteNo";
      this.rbOverwriteNo.Size = new System.Drawing.Size(136, 17);
      this.rbOverwriteNo.TabIndex = 1;
      this.rbOverwriteNo.TabStop = true;
      this.rbOverwriteNo.Text = "No, create new backup";
      this.rbOverwriteNo.UseVisualStyleBackColor = true;
      this.ceRememberMyChoice.AutoSizeInLayoutControl = true;
      this.ceRememberMyChoice.Enabled = false;
      this.ceRememberMyChoice.Location = new System.Drawing.Point(28, 215);
      this.ceRememberMyChoice.Name = "ceRememberMyChoice";
      this.ceRememberMyChoice.Properties.Caption = "Remember my choice";
      this.ceRememberMyChoice.Size = new System.Drawing.Size(227, 19);
      this.ceRememberMyChoice.TabIndex = 9;
      this.rbNo.AutoSize = true;
      this.rbNo.Location = new System.Drawing.Point(6, 240);
      this.rbNo.Name = "rbNo";
      this.rbNo.Size = new System.Drawing.Size(38, 17);
      this.rbNo.TabIndex = 10;
      this.rbNo.TabStop = true;
      this.rbNo.Text = "No";
      this.rbNo.UseVisualStyleBackColor = true;
      this.rbNo.Click += new System.EventHandler(this.rbl_Click);
      this.txtRemindDays.Enabled = false;
      this.txtRemindDays.Location = new System.Drawing.Point(99, 260);
      this.txtRemindDays.Name = "txtRemindDays";
      this.txtRemindDays.Properties.Appearance.Options.UseTextOptions = true;
      this.txtRemindDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.txtRemindDays.Properties.Mask.EditMask = "[0-9]{1,4}";
      this.txtRemindDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtRemindDays.Properties.Mask.ShowPlaceHolders = false;
      this.txtRemindDays.Properties.MaxLength = 4;
      this.txtRemindDays.Size = new System.Drawing.Size(36, 20);
      this.txtRemindDays.TabIndex = 12;
      this.lblRemindMe.Location = new System.Drawing.Point(30, 263);
      this.lblRemindMe.Name = "lblRemindMe";
      this.lblRemindMe.Size = new System.Drawing.Size(63, 13);
      this.lblRemindMe.TabIndex = 11;
      this.lblRemindMe.Text = "Remind me in";
      this.lblDays.Location = new System.Drawing.Point(141, 263);
      this.lblDays.Name = "lblDays";
      this.lblDays.Size = new System.Drawing.Size(235, 13);
      this.lblDays.TabIndex = 13;
      this.lblDays.Text = "days, use blank or zero value to disable reminder";
      this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOk.Location = new System.Drawing.Point(227, 295);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(128, 23);
      this.btnOk.TabIndex = 14;
      this.btnOk.Tag = "";
      this.btnOk.Text = "OK";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.Location = new System.Drawing.Point(361, 295);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(128, 23);
      this.btnCancel.TabIndex = 15;
      this.btnCancel.Tag = "";
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      this.pnlOverwrite.BackColor = System.Drawing.Color.Transparent;
      this.pnlOverwrite.Controls.Add(this.rbOverwriteYes);
      this.pnlOverwrite.Controls.Add(this.rbOverwriteNo);
      this.pnlOverwrite.Location = new System.Drawing.Point(30, 169);
      this.pnlOverwrite.Name = "pnlOverwrite";
      this.pnlOverwrite.Size = new System.Drawing.Size(165, 41);
      this.pnlOverwrite.TabIndex = 27;
      this.txtSyncTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSyncTargetPath.Location = new System.Drawing.Point(156, 64);
      this.txtSyncTargetPath.Name = "txtSyncTargetPath";
      this.txtSyncTargetPath.Properties.ReadOnly = true;
      this.txtSyncTargetPath.Size = new System.Drawing.Size(333, 20);
      this.txtSyncTargetPath.TabIndex = 5;
      this.lblSyncTargetPath.Location = new System.Drawing.Point(6, 67);
      this.lblSyncTargetPath.Name = "lblSyncTargetPath";
      this.lblSyncTargetPath.Size = new System.Drawing.Size(110, 13);
      this.lblSyncTargetPath.TabIndex = 4;
      this.lblSyncTargetPath.Text = "Computer Sync Folder:";
      this.txtSyncSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSyncSourcePath.Location = new System.Drawing.Point(156, 38);
      this.txtSyncSourcePath.Name = "txtSyncSourcePath";
      this.txtSyncSourcePath.Properties.ReadOnly = true;
      this.txtSyncSourcePath.Size = new System.Drawing.Size(333, 20);
      this.txtSyncSourcePath.TabIndex = 3;
      this.lblSyncSourcePath.Location = new System.Drawing.Point(6, 41);
      this.lblSyncSourcePath.Name = "lblSyncSourcePath";
      this.lblSyncSourcePath.Size = new System.Drawing.Size(116, 13);
      this.lblSyncSourcePath.TabIndex = 2;
      this.lblSyncSourcePath.Text = "Flash Drive Sync Folder:";
      this.lblUsbDriveDescription.AccessibleDescription = "";
      this.lblUsbDriveDescription.Location = new System.Drawing.Point(6, 15);
      this.lblUsbDriveDescription.Name = "lblUsbDriveDescription";
      this.lblUsbDriveDescription.Size = new System.Drawing.Size(144, 13);
      this.lblUsbDriveDescription.TabIndex = 0;
      this.lblUsbDriveDescription.Text = "Sync Relationship Description:";
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDescription.Location = new System.Drawing.Point(156, 12);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Properties.ReadOnly = true;
      this.txtDescription.Size = new System.Drawing.Size(333, 20);
      this.txtDescription.TabIndex = 1;
      base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      base.ClientSize = new System.Drawing.Size(501, 330);
      base.Controls.Add(this.txtSyncTargetPath);
      base.Controls.Add(this.lblSyncTargetPath);
      base.Controls.Add(this.txtSyncSourcePath);
      base.Controls.Add(this.lblSyncSourcePath);
      base.Controls.Add(this.lblUsbDriveDescription);
      base.Controls.Add(this.txtDescription);
      base.Controls.Add(this.pnlOverwrite);
      base.Controls.Add(this.btnOk);
      base.Controls.Add(this.btnCancel);
      base.Controls.Add(this.lblDays);
      base.Controls.Add(this.lblRemindMe);
      base.Controls.Add(this.txtRemindDays);
      base.Controls.Add(this.rbNo);
      base.Controls.Add(this.ceRememberMyChoice);
      base.Controls.Add(this.lblOverwritePreviousBackup);
      base.Controls.Add(this.rbYes);
      base.Controls.Add(this.lblTitle);
      base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      this.MinimumSize = new System.Drawing.Size(457, 269);
      base.Name = "BackupReminderForm";
      base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Backup Reminder";
      this.Load += new System.EventHandler(this.BackupReminderForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ceRememberMyChoice.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRemindDays.Properties)).EndInit();
      this.pnlOverwrite.ResumeLayout(false);
      this.pnlOverwrite.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyncTargetPath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyncSourcePath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblTitle;
    private System.Windows.Forms.RadioButton rbYes;
    private DevExpress.XtraEditors.LabelControl lblOverwritePreviousBackup;
    private System.Windows.Forms.RadioButton rbOverwriteYes;
    private System.Windows.Forms.RadioButton rbOverwriteNo;
    private DevExpress.XtraEditors.CheckEdit ceRememberMyChoice;
    private System.Windows.Forms.RadioButton rbNo;
    private DevExpress.XtraEditors.TextEdit txtRemindDays;
    private DevExpress.XtraEditors.LabelControl lblRemindMe;
    private DevExpress.XtraEditors.LabelControl lblDays;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private System.Windows.Forms.Panel pnlOverwrite;
    private DevExpress.XtraEditors.TextEdit txtSyncTargetPath;
    private DevExpress.XtraEditors.LabelControl lblSyncTargetPath;
    private DevExpress.XtraEditors.TextEdit txtSyncSourcePath;
    private DevExpress.XtraEditors.LabelControl lblSyncSourcePath;
    private DevExpress.XtraEditors.LabelControl lblUsbDriveDescription;
    private DevExpress.XtraEditors.TextEdit txtDescription;
  }
}
