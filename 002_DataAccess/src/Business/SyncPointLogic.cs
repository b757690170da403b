/*
 * Manages sync points, each linking a source folder on a removable drive with a target folder:
 * registering, listing, deleting and switching synchronization. A sync point is marked on disk by
 * a hidden file named <id>.syncid, written in both the source and the target folder.
 * ListByUsbDrive later finds a drive's sync points by looking for that file through
 * SyncPointPhysicalAccess. The source path is stored without its drive prefix, and calls that
 * touch the source take the current drive letter again, so a drive mounted under another letter
 * still matches.
 */
using System;
using System.Collections.Generic;
using Common;
using Data;
using DataAccess;
using Exceptions;
using System.IO;

namespace Business
{
    public class SyncPointLogic
    {
        #region Public methods

        /// <summary>
        /// Substring(3) drops the first three characters, which strips a drive root: E:\Docs\Work
        /// is stored as Docs\Work. A path shorter than three characters throws
        /// ArgumentOutOfRangeException. The row is added only after the target folder and both
        /// marker files have been written.
        /// </summary>
        public static SyncPoint Register(string syncSourcePath, string syncTargetPath, string description, int syncPointSleepTimeout, UsbDrive usbDrive, out List<Event> events)
        {
            events = new List<Event>();

            SyncPoint synPoint = new SyncPoint();
            synPoint.SourcePath = syncSourcePath.Substring(3);
            synPoint.TargetPath = syncTargetPath;
            synPoint.Description = description;
            synPoint.UsbDriveModel = usbDrive.Model;
            synPoint.UsbDriveLetter = usbDrive.DriveLetter;
            synPoint.UsbDriveVolume = usbDrive.Volume;
            synPoint.UsbDriveSize = usbDrive.Size;
            synPoint.SleepTimeout = syncPointSleepTimeout;
            
            // Create targetfolder 
            FileSystemHelper.CreateDirectory(syncTargetPath, events);

            // Create syncid file at source path
            string fileName = synPoint.Id.ToString() + ".syncid";
            // This combines with the full source path, drive letter included, so the marker lands
            // inside the folder being synced.
            fileName = Path.Combine(syncSourcePath, fileName);
            FileSystemHelper.FileWriteAllText(fileName, synPoint.Id.ToString(), events);
            FileSystemHelper.FileSetAttributes(fileName, FileAttributes.Hidden, events);

            //Create syncid file at the target path
            fileName = synPoint.Id.ToString() + ".syncid";
            fileName = Path.Combine(syncTargetPath, fileName);
            FileSystemHelper.FileWriteAllText(fileName, synPoint.Id.ToString(), events);
            FileSystemHelper.FileSetAttributes(fileName, FileAttributes.Hidden, events);

            SyncPointDataAccess.Add(synPoint);

            return synPoint;
        }

        public static SyncPoint GetById(Guid id)
        {
            return SyncPointDataAccess.GetById(id);
        }

        public static List<SyncPoint> List()
        {
            return SyncPointDataAccess.List();
        }

        /// <summary>
        /// Throws a BusinessException when the id is unknown. Each file step that follows has its
        /// own try: backup zips, the target folder (only when asked), the source marker and the
        /// target marker. A failure there is logged at INFO and the next step still runs.
        /// </summary>
        public static void DeleteById(Guid id, bool deleteTargetPath, bool deleteRelatedBackups, string driveLetter)
        {
            SyncPoint syncPoint = SyncPointDataAccess.GetById(id);
            if (syncPoint == null)
            {
                string msg = "'Sync Relationship' was not found.";
                CLogger.WriteLog(ELogLevel.INFO, msg);
                throw new BusinessException(msg);
            }

            if (deleteRelatedBackups)
            {
                List<Backup> backups = BackupDataAccess.ListBySyncPointId(id);
                foreach (Backup backup in backups)
                {
                    // There is no not-found check as in BackupLogic.DeleteById: the backup row
                    // goes first, then its zip file.
                    BackupDataAccess.DeleteById(backup.Id);
                    try
                    {
                        FileSystemHelper.DeleteFile(backup.TargetPath, null);
                    }
                    catch (Exception ex)
                    {
                        CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
                    }
                }
            }

            try
            {
                if (deleteTargetPath)
                    FileSystemHelper.DeleteDirectory(syncPoint.TargetPath, null);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
            }

            try
            {
                string fileName = syncPoint.Id.ToString() + ".syncid";
                // The source marker path is rebuilt from the given driveLetter and the drive-less
                // SourcePath, e.g. F:\ plus Docs\Work plus <id>.syncid.
                fileName = Path.Combine(Path.Combine(driveLetter, syncPoint.SourcePath), fileName);
                FileSystemHelper.DeleteFile(fileName, null);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
            }

            try
            {
                string fileName = syncPoint.Id.ToString() + ".syncid";
                fileName = Path.Combine(syncPoint.TargetPath, fileName);
                FileSystemHelper.DeleteFile(fileName, null);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
            }

            // The row is removed last, so the record survives if an earlier unguarded call, such
            // as listing or deleting backup rows, throws.
            SyncPointDataAccess.DeleteById(id);
        }

        /// <summary>
        /// Throws when the drive isn't ready. Otherwise returns every stored sync point whose
        /// marker exists under this drive letter, whatever letter it was registered with.
        /// </summary>
        public static List<SyncPoint> ListByUsbDrive(string driveLetter)
        {
            DriveInfo drive = new DriveInfo(driveLetter);
            if (!drive.IsReady)
                throw new BusinessException("USB Drive is not ready.");

            List<SyncPoint> allSyncPoints = SyncPointDataAccess.List();
            List<SyncPoint> syncPointsToReturn = new List<SyncPoint>();

            foreach (SyncPoint syncPoint in allSyncPoints)
            {
                if (SyncPointPhysicalAccess.IsExist(driveLetter, syncPoint))
                    syncPointsToReturn.Add(syncPoint);
            }

            return syncPointsToReturn;
        }

        /// <summary>
        /// The choice rests on the status from SynchronizationLogic: Paused resumes, and any other
        /// status is sent to Pause.
        /// </summary>
        public static void PauseResume(Guid id)
        {
            SynchronizationStatus status = SynchronizationLogic.GetSynchronizationStatus(id);
            if (status == SynchronizationStatus.Paused)
                SynchronizationLogic.Resume(id);
            else
                SynchronizationLogic.Pause(id);
        }

        /// <summary>
        /// IsEnabled is flipped and saved before synchronization is started or stopped, so the
        /// stored flag has already changed if Start or Stop then throws.
        /// </summary>
        public static void EnableDisable(Guid id, string driveLetter)
        {
            SyncPoint sync = SyncPointDataAccess.GetById(id);
            sync.IsEnabled = !sync.IsEnabled;
            SyncPointDataAccess.Update(sync);

            if (sync.IsEnabled)
                SynchronizationLogic.Start(sync, driveLetter, false);
            else
                SynchronizationLogic.Stop(id);
        }

        public static void UpdateSuggestToBackupEveryNDaysById(Guid id, int suggestToBackupEveryNDays)
        {
            SyncPointDataAccess.UpdateSuggestToBackupEveryNDaysById(id, suggestToBackupEveryNDays);
        }

        /// <summary>
        /// nextDate is stored as the string given; no parsing or format check happens here.
        /// </summary>
        public static void UpdateNextDateTimeRemindToBackupById(Guid id, string nextDate)
        {
            SyncPointDataAccess.UpdateNextDateTimeRemindToBackupById(id, nextDate);
        }

        public static void UpdateOverwriteBackupById(Guid id, NullableBool OverwriteBackup)
        {
            SyncPointDataAccess.UpdateOverwriteBackupById(id, OverwriteBackup);
        }
        #endregion
    }
}
