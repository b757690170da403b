/*
 * Holds one sync configuration: source and target paths, enable flag, timeout, backup-reminder
 * settings, an overwrite choice and details of the storage drive. Reminder dates are stored as
 * strings and read as nullable DateTime through parsing properties, which BackupReminderLogic
 * uses. Title and ToString build the same display line, with the drive size rendered by
 * FormatByteCount. The constructor takes defaults from Options.Instance and blanks both reminder
 * dates.
 */
using System;
using System.Text;

namespace Data
{
  public class SyncPoint : BaseObject
  {
    #region Utils

    /// <summary>
    /// Binary units: GB is 1,073,741,824, which still fits in int.
    /// </summary>
    const int KB = 1024;
    const int MB = KB * 1024;
    const int GB = MB * 1024;

    #endregion

    #region Basic props

    private string sourcePath;
    public string SourcePath
    {
      get { return sourcePath; }
      set { sourcePath = value; }
    }

    private string targetPath;
    public string TargetPath
    {
      get { return targetPath; }
      set { targetPath = value; }
    }

    private string lastCompletedDate;
    public string LastCompletedDate
    {
      get { return lastCompletedDate; }
      set { lastCompletedDate = value; }
    }

    private string description;
    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    private bool isEnabled;
    public bool IsEnabled
    {
      get { return isEnabled; }
      set { isEnabled = value; }
    }

    private int sleepTimeout;
    public int SleepTimeout
    {
      get { return sleepTimeout; }
      set { sleepTimeout = value; }
    }

    private int suggestToBackupEveryNDays;
    public int SuggestToBackupEveryNDays
    {
      get { return this.suggestToBackupEveryNDays; }
      set { this.suggestToBackupEveryNDays = value; }
    }

    #endregion

    #region Backup reminders

    private string lastBackupDateTime;
    public string LastBackupDateTime
    {
      get { return this.lastBackupDateTime; }
      set { this.lastBackupDateTime = value; }
    }

    /// <summary>
    /// Text that DateTime.TryParse rejects yields null rather than an exception, so callers treat
    /// it as no backup recorded.
    /// </summary>
    public DateTime? LastBackupDT
    {
      get
      {
        DateTime tempLastBackupDT;
        if (!DateTime.TryParse(this.LastBackupDateTime, out tempLastBackupDT))
          return null;
        else
          return tempLastBackupDT;
      }
    }

    private string nextDateTimeRemindToBackup;
    public string NextDateTimeRemindToBackup
    {
      get { return this.nextDateTimeRemindToBackup; }
      set { this.nextDateTimeRemindToBackup = value; }
    }

    /// <summary>
    /// Parses the same way as LastBackupDT; null means no reminder is scheduled, which
    /// IsRemindRequired handles differently from a date that has passed.
    /// </summary>
    public DateTime? NextDateTimeRemindToBackupDT
    {
      get
      {
        DateTime tempNextDateTimeRemindToBackupDT;
        if (!DateTime.TryParse(this.NextDateTimeRemindToBackup, out tempNextDateTimeRemindToBackupDT))
          return null;
        else
          return tempNextDateTimeRemindToBackupDT;
      }
    }

    #endregion

    #region Overwrite feature

    private NullableBool overwriteBackup;
    public NullableBool OverwriteBackup
    {
      get { return this.overwriteBackup; }
      set { this.overwriteBackup = value; }
    }

    #endregion

    #region Data Storage device

    private string usbDriveModel;
    public string UsbDriveModel
    {
      get { return usbDriveModel; }
      set { usbDriveModel = value; }
    }

    private string usbDriveLetter;
    public string UsbDriveLetter
    {
      get { return usbDriveLetter; }
      set { usbDriveLetter = value; }
    }

    private string usbDriveVolume;
    public string UsbDriveVolume
    {
      get { return usbDriveVolume; }
      set { usbDriveVolume = value; }
    }

    private ulong usbDriveSize;
    public ulong UsbDriveSize
    {
      get { return usbDriveSize; }
      set { usbDriveSize = value; }
    }

    /// <summary>
    /// Display form of UsbDriveSize; FormatByteCount sets the unit ranges.
    /// </summary>
    public string UsbDriveSizeFormatted
    {
      get { return this.FormatByteCount(this.UsbDriveSize); }
    }

    #endregion

    #region Readonly props

    /// <summary>
    /// Space-separated description, paths, drive letter and volume, then the model in parentheses
    /// and the formatted size; null parts append nothing.
    /// </summary>
    public string Title
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(this.Description);
        sb.Append(" ");
        sb.Append(this.SourcePath);
        sb.Append(" ");
        sb.Append(this.TargetPath);
        sb.Append(" ");
        sb.Append(this.UsbDriveLetter);
        sb.Append(" ");
        sb.Append(this.UsbDriveVolume);
        sb.Append(" (");
        sb.Append(this.UsbDriveModel);
        sb.Append(") ");
        sb.Append(FormatByteCount(this.UsbDriveSize));

        return sb.ToString();
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Produces the same text as Title, though the two are built separately.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(this.Description);
      sb.Append(" ");
      sb.Append(this.SourcePath);
      sb.Append(" ");
      sb.Append(this.TargetPath);
      sb.Append(" ");
      sb.Append(this.UsbDriveLetter);
      sb.Append(" ");
      sb.Append(this.UsbDriveVolume);
      sb.Append(" (");
      sb.Append(this.UsbDriveModel);
      sb.Append(") ");
      sb.Append(FormatByteCount(this.UsbDriveSize));

      return sb.ToString();
    }

    /// <summary>
    /// Chooses the largest unit the count reaches; anything under 1 KB prints raw, so 500 gives
    /// "500 Bytes".
    /// </summary>
    private string FormatByteCount(ulong bytes)
    {
      string outnum = null;
      if (bytes < KB)
      {
        outnum = String.Format("{0} Bytes", bytes);
      }
      else if (bytes < MB)
      {
        // Integer division drops the remainder, so 1536 becomes 1 and prints with the culture's
        // default "N" decimals, e.g. "1.00 KB" in en-US.
        bytes = bytes / KB;
        outnum = String.Format("{0} KB", bytes.ToString("N"));
      }
      else if (bytes < GB)
      {
        // Divides as double to keep the fraction: 1,572,864 bytes gives 1.5, printed as "1.5 MB"
        // with one decimal.
        double tmp = (double)bytes / MB;
        outnum = String.Format("{0} MB", tmp.ToString("N1"));
      }
      else
      {
        // Every size from 1 GB up stays in GB, so 2 TB prints as "2,048.0 GB".
        double tmp = (double)bytes / GB;
        outnum = String.Format("{0} GB", tmp.ToString("N1"));
      }
      return outnum;
    }

    #endregion

    public SyncPoint()
    {
      // New sync points start enabled, with timeout and reminder interval taken from
      // Options.Instance.
      this.IsEnabled = true;
      this.SleepTimeout = Options.Instance.SyncPointSleepTimeout;
      this.SuggestToBackupEveryNDays = Options.Instance.SuggestToBackupEveryNDays;

      // Empty strings make LastBackupDT and NextDateTimeRemindToBackupDT null, so a new point
      // counts as never backed up and with no reminder scheduled.
      this.LastBackupDateTime = "";
      this.NextDateTimeRemindToBackup = "";

      this.OverwriteBackup = NullableBool.NotSet;
    }
  }
}
