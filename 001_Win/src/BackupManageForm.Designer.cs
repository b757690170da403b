namespace Win
{
    partial class BackupManageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupManageForm));
            this.ddlSyncPoints = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSyncPointsCaption = new DevExpress.XtraEditors.LabelControl();
            this.gridBackupsPerSyncPoint = new System.Windows.Forms.DataGridView();
            this.colSourcePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colRestore = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblBackupsCaption = new DevExpress.XtraEditors.LabelControl();
            this.ceShowAllBackups = new DevExpress.XtraEditors.CheckEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSyncPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupsPerSyncPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowAllBackups.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlSyncPoints
            // 
            this.ddlSyncPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlSyncPoints.Location = new System.Drawing.Point(151, 12);
            this.ddlSyncPoints.Name = "ddlSyncPoints";
            this.ddlSyncPoints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlSyncPoints.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlSyncPoints.Size = new System.Drawing.Size(483, 20);
            this.ddlSyncPoints.TabIndex = 1;
            this.ddlSyncPoints.SelectedIndexChanged += new System.EventHandler(this.ddlSyncPoints_SelectedIndexChanged);
            // 
            // lblSyncPointsCaption
            // 
            this.lblSyncPointsCaption.AccessibleDescription = "";
            this.lblSyncPointsCaption.Location = new System.Drawing.Point(12, 15);
            this.lblSyncPointsCaption.Name = "lblSyncPointsCaption";
            this.lblSyncPointsCaption.Size = new System.Drawing.Size(93, 13);
            this.lblSyncPointsCaption.TabIndex = 0;
            this.lblSyncPointsCaption.Text = "Sync Relationships:";
            // 
            // gridBackupsPerSyncPoint
            // 
            this.gridBackupsPerSyncPoint.AllowUserToAddRows = false;
            this.gridBackupsPerSyncPoint.AllowUserToDeleteRows = false;
            this.gridBackupsPerSyncPoint.AllowUserToResizeRows = false;
            this.gridBackupsPerSyncPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBackupsPerSyncPoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridBackupsPerSyncPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBackupsPerSyncPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBackupsPerSyncPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSourcePath,
            this.TargetPath,
            this.Description,
            this.CreatedDate,
            this.colDelete,
            this.colRestore});
            this.gridBackupsPerSyncPoint.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridBackupsPerSyncPoint.Location = new System.Drawing.Point(12, 55);
            this.gridBackupsPerSyncPoint.Name = "gridBackupsPerSyncPoint";
            this.gridBackupsPerSyncPoint.RowTemplate.Height = 21;
            this.gridBackupsPerSyncPoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBackupsPerSyncPoint.Size = new System.Drawing.Size(622, 97);
            this.gridBackupsPerSyncPoint.TabIndex = 3;
            this.gridBackupsPerSyncPoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBackupsPerSyncPoint_CellClick);
            // 
            // colSourcePath
            // 
            this.colSourcePath.DataPropertyName = "SourcePath";
            this.colSourcePath.FillWeight = 170F;
            this.colSourcePath.HeaderText = "Flash Drive Folder";
            this.colSourcePath.Name = "colSourcePath";
            this.colSourcePath.ReadOnly = true;
            this.colSourcePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TargetPath
            // 
            this.TargetPath.DataPropertyName = "TargetPath";
            this.TargetPath.FillWeight = 150.6768F;
            this.TargetPath.HeaderText = "Computer Backup File";
            this.TargetPath.Name = "TargetPath";
            this.TargetPath.ReadOnly = true;
            this.TargetPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 90.40609F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CreatedDate
            // 
            this.CreatedDate.DataPropertyName = "CreatedDate";
            this.CreatedDate.FillWeight = 135.6091F;
            this.CreatedDate.HeaderText = "Created On";
            this.CreatedDate.Name = "CreatedDate";
            this.CreatedDate.ReadOnly = true;
            this.CreatedDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDelete
            // 
            this.colDelete.FillWeight = 75.33841F;
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "";
            // 
            // colRestore
            // 
            this.colRestore.FillWeight = 75F;
            this.colRestore.HeaderText = "";
            this.colRestore.Name = "colRestore";
            // 
            // lblBackupsCaption
            // 
            this.lblBackupsCaption.Location = new System.Drawing.Point(12, 36);
            this.lblBackupsCaption.Name = "lblBackupsCaption";
            this.lblBackupsCaption.Size = new System.Drawing.Size(43, 13);
            this.lblBackupsCaption.TabIndex = 2;
            this.lblBackupsCaption.Text = "Backups:";
            // 
            // ceShowAllBackups
            // 
            this.ceShowAllBackups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ceShowAllBackups.Location = new System.Drawing.Point(12, 158);
            this.ceShowAllBackups.Name = "ceShowAllBackups";
            this.ceShowAllBackups.Properties.Caption = "Show all Backups";
            this.ceShowAllBackups.Size = new System.Drawing.Size(142, 19);
            this.ceShowAllBackups.TabIndex = 4;
            this.ceShowAllBackups.CheckedChanged += new System.EventHandler(this.ceShowAllBackups_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(506, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(128, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Tag = "";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BackupManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 225);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ceShowAllBackups);
            this.Controls.Add(this.gridBackupsPerSyncPoint);
            this.Controls.Add(this.lblBackupsCaption);
            this.Controls.Add(this.ddlSyncPoints);
            this.Controls.Add(this.lblSyncPointsCaption);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(662, 263);
            this.Name = "BackupManageForm";
            this.Text = "Manage Backups";
            this.Load += new System.EventHandler(this.BackupManageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ddlSyncPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupsPerSyncPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowAllBackups.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit ddlSyncPoints;
        private DevExpress.XtraEditors.LabelControl lblSyncPointsCaption;
        private System.Windows.Forms.DataGridView gridBackupsPerSyncPoint;
        private DevExpress.XtraEditors.LabelControl lblBackupsCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourcePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedDate;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewButtonColumn colRestore;
        private DevExpress.XtraEditors.CheckEdit ceShowAllBackups;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
