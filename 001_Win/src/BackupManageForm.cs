/*
 * Lets the user pick a sync relationship in a drop-down and lists its backups, or every backup
 * when the checkbox is ticked, in a grid whose rows carry Delete and Restore buttons. Load fetches
 * the sync points, and ddlSyncPointsFill then sets the drop-down's selected item, which reaches
 * gridBackupsFill through ddlSyncPoints_SelectedIndexChanged. Each fill copies the listed backups
 * into a fresh MainDS Backup table and binds it to the grid. Delete asks for confirmation, deletes
 * and refills the grid, while Restore hands the backup id to a separate restore form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Business;
using Common;
using Data;
using Core.Data;

namespace Win
{
    public partial class BackupManageForm : XtraForm
    {
        private MainDS _ds;
        private List<Data.SyncPoint> _syncPoints;
        private Data.SyncPoint _selectedSyncPoint;
        /// <summary>
        /// Positions of the Delete and Restore button columns in the designer's column order
        /// (source, target, description, created, delete, restore), so reordering those columns
        /// means changing these numbers.
        /// </summary>
        private int BACKUP_DELETE_INDEX = 4;
        private int BACKUP_RESTORE_INDEX = 5;

        public BackupManageForm(Data.SyncPoint selectedSyncPoint)
        {
            InitializeComponent();
            // Keeps the grid to the designer's columns, bound by DataPropertyName, instead of
            // adding a column for each MainDS field such as Id and SyncPointId.
            gridBackupsPerSyncPoint.AutoGenerateColumns = false;
            _selectedSyncPoint = selectedSyncPoint;
            // With no preselected sync point the form opens in show-all mode. A CheckedChanged
            // raised here reaches gridBackupsFill, which returns early while _selectedSyncPoint is
            // null.
            ceShowAllBackups.Checked = _selectedSyncPoint == null;
        }

        private void BackupManageForm_Load(object sender, EventArgs e)
        {
            _syncPoints = SyncPointLogic.List();
            // With no sync points there is nothing to select, so the form closes itself without
            // filling the drop-down.
            if (_syncPoints.Count < 1)
            {
                MessageBox.Show("Please add Sync Relationship before managing backups.", Config.ApplicationName);
                Close();
                return;
            }
            ddlSyncPointsFill();
        }

        private void ddlSyncPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items are the SyncPoint objects themselves, so the cast recovers the
            // chosen entity.
            _selectedSyncPoint = (Data.SyncPoint)ddlSyncPoints.SelectedItem;
            gridBackupsFill();
        }

        #region Buttons Actions

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ceShowAllBackups_CheckedChanged(object sender, EventArgs e)
        {
            gridBackupsFill();
        }

        private void gridBackupsPerSyncPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header (row index -1) acts on no backup.
            if (gridBackupsPerSyncPoint.SelectedRows.Count < 1 || e.RowIndex < 0)
            {
                return;
            }
            // The Id comes from the first selected row, not from e.RowIndex, so this relies on
            // FullRowSelect having selected the clicked row.
            Guid backupId = ((MainDS.BackupRow)((DataRowView)(gridBackupsPerSyncPoint.SelectedRows[0].DataBoundItem)).Row).Id;
            // Clicks on the text columns match neither index and do nothing.
            if (e.ColumnIndex == BACKUP_DELETE_INDEX)
            {
                DeleteBackupAction(backupId);
            }
            if (e.ColumnIndex == BACKUP_RESTORE_INDEX)
            {
                RestoreBackupAction(backupId);
            }
        }
        #endregion <buttons Actions>

        private void ddlSyncPointsFill()
        {
            // Called off the UI thread, the method re-runs itself on that thread through Invoke,
            // because controls must be changed on the thread that created them.
            if (InvokeRequired)
            {                
                Invoke((MethodInvoker)delegate ()
                {
                    ddlSyncPointsFill();
                });
                return;
            }
            ddlSyncPoints.Properties.Items.Clear();
            foreach (Data.SyncPoint syncpoint in _syncPoints)
            {
                ddlSyncPoints.Properties.Items.Add(syncpoint);
            }
            if(_selectedSyncPoint != null)
            {
                // Matches by Id because the passed-in SyncPoint can be a different instance from
                // those just listed; Find returns null when no Id matches.
                ddlSyncPoints.SelectedItem = _syncPoints.Find(r => r.Id == _selectedSyncPoint.Id);
            }
            else
            {
                // The list has at least one item here, because Load closes the form when it is
                // empty.
                ddlSyncPoints.SelectedItem = _syncPoints[0];
            }
            
        }

        public void gridBackupsFill()
        {
            if (InvokeRequired)
            {                
                Invoke((MethodInvoker)delegate ()
                {
                    gridBackupsFill();
                });
                return;
            }
            // Unbinding first leaves the grid empty when no sync point is selected.
            gridBackupsPerSyncPoint.DataSource = null;
            if (_selectedSyncPoint == null)
            {
                return;
            }

            // When checked, backups of every sync point are listed, but a selected sync point is
            // still needed to get this far.
            List<Data.Backup> backups = ceShowAllBackups.Checked ? Business.BackupLogic.List() : Business.BackupLogic.ListBySyncPointId(_selectedSyncPoint.Id);

            // A new dataset on each fill, so rows from earlier fills are dropped.
            _ds = new MainDS();
            for (int i = 0; i < backups.Count; i++)
            {
                MainDS.BackupRow backupRow = _ds.Backup.NewBackupRow();
                backupRow.Id = backups[i].Id;
                backupRow.SyncPointId = backups[i].SyncPointId;
                backupRow.SourcePath = backups[i].SourcePath;
                backupRow.TargetPath = backups[i].TargetPath;
                backupRow.Description = backups[i].Description;
                backupRow.CreatedDate = backups[i].CreatedDate;
                _ds.Backup.AddBackupRow(backupRow);
            }
            gridBackupsPerSyncPoint.DataSource = _ds.Backup;

            // The button columns have no DataPropertyName, so their captions are set after
            // binding; row i matches backups[i] because rows were added in list order.
            for (int i = 0; i < backups.Count; i++)
            {
                ((DataGridViewButtonCell)gridBackupsPerSyncPoint.Rows[i].Cells[BACKUP_DELETE_INDEX]).Value = "Delete";
                ((DataGridViewButtonCell)gridBackupsPerSyncPoint.Rows[i].Cells[BACKUP_RESTORE_INDEX]).Value = "Restore";
            }
        }

        /// <summary>
        /// The outcome is shown both as a notification and a message box; on failure the error is
        /// also logged and the grid is not refilled.
        /// </summary>
        private void DeleteBackupAction(Guid backupId)
        {
            if (MessageBox.Show("Are you sure you want to delete backup?", Config.ApplicationName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    BackupLogic.DeleteById(backupId);
                    string str = "Backup was successfully deleted.";
                    NotifierLogic.Notify(ToolTipIcon.Info, "Info", str);
                    MessageBox.Show(str, Config.ApplicationName);
                    gridBackupsFill();
                }
                catch (Exception ex)
                {
                    NotifierLogic.Notify(ToolTipIcon.Error, "Error", ex.Message);
                    MessageBox.Show(ex.Message, "Error");
                    CLogger.WriteLog(ELogLevel.ERROR,ex.ToString());
                }
            }
        }

        private void RestoreBackupAction(Guid backupId)
        {
            // This grid is not refilled after the restore form is shown.
            Controller.ShowForm(new BackupRestoreForm(backupId));
        }

   }
}
