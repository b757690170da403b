namespace Win
{
  partial class SyncPointDeleteForm
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncPointDeleteForm));
      this.lblCaption = new DevExpress.XtraEditors.LabelControl();
      this.btnYes = new DevExpress.XtraEditors.SimpleButton();
      this.btnNo = new DevExpress.XtraEditors.SimpleButton();
      this.cbTargetPathDelete = new System.Windows.Forms.CheckBox();
      this.cbRelatedBackupsDelete = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lblCaption
      // 
      this.lblCaption.Location = new System.Drawing.Point(12, 12);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Size = new System.Drawing.Size(442, 13);
      this.lblCaption.TabIndex = 0;
      this.lblCaption.Text = "Are you sure you want to delete Sync Relationship? Your data at \'{0}\' would not b" +
    "e deleted.";
      // 
      // btnYes
      // 
      this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnYes.Location = new System.Drawing.Point(190, 107);
      this.btnYes.Name = "btnYes";
      this.btnYes.Size = new System.Drawing.Size(128, 23);
      this.btnYes.TabIndex = 3;
      this.btnYes.Tag = "";
      this.btnYes.Text = "Yes";
      this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
      // 
      // btnNo
      // 
      this.btnNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNo.Location = new System.Drawing.Point(324, 107);
      this.btnNo.Name = "btnNo";
      this.btnNo.Size = new System.Drawing.Size(128, 23);
      this.btnNo.TabIndex = 4;
      this.btnNo.Tag = "";
      this.btnNo.Text = "No";
      this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
      // 
      // cbTargetPathDelete
      // 
      this.cbTargetPathDelete.AutoSize = true;
      this.cbTargetPathDelete.Location = new System.Drawing.Point(12, 61);
      this.cbTargetPathDelete.Name = "cbTargetPathDelete";
      this.cbTargetPathDelete.Size = new System.Drawing.Size(216, 17);
      this.cbTargetPathDelete.TabIndex = 1;
      this.cbTargetPathDelete.Text = "Delete Computer Sync Folder (\'{0}\') too";
      this.cbTargetPathDelete.UseVisualStyleBackColor = true;
      // 
      // cbRelatedBackupsDelete
      // 
      this.cbRelatedBackupsDelete.AutoSize = true;
      this.cbRelatedBackupsDelete.Location = new System.Drawing.Point(12, 84);
      this.cbRelatedBackupsDelete.Name = "cbRelatedBackupsDelete";
      this.cbRelatedBackupsDelete.Size = new System.Drawing.Size(221, 17);
      this.cbRelatedBackupsDelete.TabIndex = 2;
      this.cbRelatedBackupsDelete.Text = "Delete related Backups ({0} item{1}) too";
      this.cbRelatedBackupsDelete.UseVisualStyleBackColor = true;
      // 
      // SyncPointDeleteForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(464, 142);
      this.Controls.Add(this.cbRelatedBackupsDelete);
      this.Controls.Add(this.cbTargetPathDelete);
      this.Controls.Add(this.btnYes);
      this.Controls.Add(this.btnNo);
      this.Controls.Add(this.lblCaption);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(480, 180);
      this.Name = "SyncPointDeleteForm";
      this.Text = "Sync Relationship Deletion";
      this.Load += new System.EventHandler(this.SyncPointDeleteForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl lblCaption;
    private DevExpress.XtraEditors.SimpleButton btnYes;
    private DevExpress.XtraEditors.SimpleButton btnNo;
    private System.Windows.Forms.CheckBox cbTargetPathDelete;
    private System.Windows.Forms.CheckBox cbRelatedBackupsDelete;
  }
}
