/*
 * Drives the backup reminder dialog for one USB drive and sync relationship. On load it fills the
 * read-only fields, puts the days since the last backup into the title, and preloads the reminder
 * interval and any remembered overwrite choice. The Yes/No radio buttons switch which group of
 * controls is enabled. OK acts only on a complete choice: Yes opens the backup form with an
 * overwrite flag and can save that flag, while No stores either a disabled reminder or the next
 * reminder date.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Business;
using Common;
using Data;

namespace Win
{
  public partial class BackupReminderForm : DevExpress.XtraEditors.XtraForm
  {
    UsbDrive _usbDrive;
    SyncPoint _syncPoint;

    public BackupReminderForm(UsbDrive usbDrive, SyncPoint syncPoint)
    {
      InitializeComponent();
      _usbDrive = usbDrive;
      _syncPoint = syncPoint;
    }

    private void BackupReminderForm_Load(object sender, EventArgs e)
    {
      txtDescription.Text = _syncPoint.Description;
      // Path.Combine returns SourcePath alone if it is rooted; otherwise it is joined under the
      // drive letter.
      txtSyncSourcePath.Text = Path.Combine(_usbDrive.DriveLetter, _syncPoint.SourcePath);
      txtSyncTargetPath.Text = _syncPoint.TargetPath;
      // A sync relationship never backed up has no LastBackupDT; the cast truncates, so 2.9 days
      // shows as 2.
      if (_syncPoint.LastBackupDT.HasValue)
        lblTitle.Text = string.Format(lblTitle.Text, (int)DateTime.Now.Subtract(_syncPoint.LastBackupDT.Value).TotalDays);
      else
        lblTitle.Text = "These files have never been backed up. Do you want to back up your files now?";
      txtRemindDays.Text = _syncPoint.SuggestToBackupEveryNDays.ToString();
      // Any OverwriteBackup value other than True or False leaves both boxes unchecked, so the
      // user must pick one before OK will proceed.
      rbOverwriteYes.Checked = (_syncPoint.OverwriteBackup == NullableBool.True);
      rbOverwriteNo.Checked = (_syncPoint.OverwriteBackup == NullableBool.False);
      TopMost = true;
    }

    /// <summary>
    /// Shared by rbYes and rbNo, which sit directly on the form and so exclude each other; the
    /// overwrite pair lives in its own panel and forms a separate group.
    /// </summary>
    private void rbl_Click(object sender, EventArgs e)
    {
      var clickedYes = (sender == rbYes);
      lblOverwritePreviousBackup.Enabled = clickedYes;
      rbOverwriteYes.Enabled = clickedYes;
      rbOverwriteNo.Enabled = clickedYes;
      ceRememberMyChoice.Enabled = clickedYes;
      txtRemindDays.Enabled = !clickedYes;
      lblRemindMe.Enabled = !clickedYes;
      lblDays.Enabled = !clickedYes;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // OK does nothing until a choice is complete: neither answer picked, or Yes without an
      // overwrite option.
      if (!rbYes.Checked && !rbNo.Checked) return;
      if (rbYes.Checked && !(rbOverwriteYes.Checked || rbOverwriteNo.Checked)) return;

      if (rbYes.Checked)
      {
        if (rbOverwriteYes.Checked)
        {
          Controller.ShowForm(new BackupCreateForm(_usbDrive, _syncPoint, true));
        }
        else if (rbOverwriteNo.Checked)
        {
          Controller.ShowForm(new BackupCreateForm(_usbDrive, _syncPoint, false));
        }

        if (ceRememberMyChoice.Checked)
        {
          NullableBool overwriteBackup = rbOverwriteYes.Checked ? NullableBool.True : NullableBool.False;
          SyncPointLogic.UpdateOverwriteBackupById(_syncPoint.Id, overwriteBackup);
        }
      }
      else if (rbNo.Checked)
      {
        int suggestToBackupEveryNDays;
        // A failed parse leaves 0, so blank text disables the reminder, as the label promises; the
        // mask caps input at 9999.
        int.TryParse(txtRemindDays.Text, out suggestToBackupEveryNDays);
        if (suggestToBackupEveryNDays == 0)
        {
          SyncPointLogic.UpdateSuggestToBackupEveryNDaysById(_syncPoint.Id, 0);
        }
        else
        {
          // For example, 30 gives now plus 30 days, stored as text in Config.DateTimeFormat.
          var nextDate = DateTime.Now.AddDays(suggestToBackupEveryNDays).ToString(Config.DateTimeFormat);
          SyncPointLogic.UpdateNextDateTimeRemindToBackupById(_syncPoint.Id, nextDate);
        }
      }

      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
