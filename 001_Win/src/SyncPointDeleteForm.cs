/*
 * Confirms and performs deletion of a sync relationship by id. Load fetches the record, closing
 * with a message if it is gone, and fills the caption and check-box placeholders. Yes stops
 * synchronization for the id, deletes it using both check-box choices and the drive letter, and
 * reports success or error. In either case it then refreshes the main grid and closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Business;
using Common;
using Data;

namespace Win
{
  public partial class SyncPointDeleteForm : DevExpress.XtraEditors.XtraForm
  {
    Guid _syncPointId;
    SyncPoint _syncPoint;
    string _driveLetter;

    public SyncPointDeleteForm(Guid syncPointId, string driveLetter)
    {
      InitializeComponent();
      _syncPointId = syncPointId;
      _driveLetter = driveLetter;
    }

    private void SyncPointDeleteForm_Load(object sender, EventArgs e)
    {
      _syncPoint = SyncPointLogic.GetById(_syncPointId);
      if (_syncPoint == null)
      {
        MessageBox.Show("Sync Relationship was not found.", Config.ApplicationName);
        Close();
        return;
      }

      lblCaption.Text = string.Format(lblCaption.Text, Path.Combine(_driveLetter, _syncPoint.SourcePath));
      cbTargetPathDelete.Text = string.Format(cbTargetPathDelete.Text, _syncPoint.TargetPath);

      var count = BackupLogic.ListBySyncPointId(_syncPointId).Count;
      cbRelatedBackupsDelete.Visible = count > 0;
      // With count 1 this reads "1 item", with 3 "3 items"; at 0 the box is hidden and stays
      // unchecked.
      cbRelatedBackupsDelete.Text = string.Format(cbRelatedBackupsDelete.Text, count, count > 1 ? "s" : "");
    }

    private void btnYes_Click(object sender, EventArgs e)
    {
      try
      {
        // Synchronization is stopped before the delete call, so deletion does not proceed while
        // that relationship is still syncing.
        SynchronizationLogic.Stop(_syncPointId);

        SyncPointLogic.DeleteById(_syncPointId, cbTargetPathDelete.Checked, cbRelatedBackupsDelete.Checked, _driveLetter);
        const string message = "Sync Relationship successfully deleted.";
        NotifierLogic.Notify(ToolTipIcon.Info, "Info", message);
        MessageBox.Show(message, Config.ApplicationName);
      }
      catch (Exception ex)
      {
        NotifierLogic.Notify(ToolTipIcon.Error, "Error", ex.Message);
        MessageBox.Show(ex.Message, "Error");
        CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
      }
      // Runs after both success and failure, so the grid reflects whatever was actually deleted.
      Controller.GetMainForm().gridSyncPointFill();
      Close();
    }

    private void btnNo_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
