/*
 * Decides whether a sync point is due a backup reminder from its day interval, its last backup
 * time and any scheduled reminder.
 */
using System;
using Data;

namespace Business
{
  public class BackupReminderLogic
  {
    public static bool IsRemindRequired(SyncPoint syncPoint)
    {
      if (syncPoint.SuggestToBackupEveryNDays != 0)
      {
        // With no reminder scheduled, an interval of 7 and a last backup 8 days ago give 8 >= 7,
        // so this returns true.
        if ((!syncPoint.NextDateTimeRemindToBackupDT.HasValue)
          && ((!syncPoint.LastBackupDT.HasValue)
          || (DateTime.Now.Subtract(syncPoint.LastBackupDT.Value).TotalDays >= syncPoint.SuggestToBackupEveryNDays)))
          return true;

        if ((syncPoint.NextDateTimeRemindToBackupDT.HasValue)
          && (DateTime.Now >= syncPoint.NextDateTimeRemindToBackupDT.Value))
          return true;

        return false;
      }
      else
        return false;
    }
  }
}
