/*
 * Creates zip backups of a sync point's source folder, restores them, and lists or deletes their
 * records and files. Create and Restore each build a BackupingHelper and subscribe its progress
 * events to private relays that re-raise them through this instance's own events. They then run
 * the zip or unzip, and Create stores the Backup record only after the zip returns normally.
 * Restores are tracked in a static, lock-guarded list of backup ids shared by all instances, so a
 * second restore of the same backup is refused while one runs. The static delete methods remove
 * the database rows first, then try the files and log file errors instead of throwing.
 */
using System;
using System.Collections.Generic;
using Common;
using DataAccess;
using Data;
using Exceptions;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace Business
{
    //Allow us to update UI controls like progress, status in a certain event
    public class BackupLogic
    {
        /// <summary>
        /// FileZipAddedEvent and FileZipSavedEvent share this one delegate type, and the
        /// ProgressEventArgs they carry are passed on from the helper unchanged.
        /// </summary>
        public delegate void FileZipSavedEventHandler(ProgressEventArgs e);
        public event FileZipSavedEventHandler FileZipAddedEvent;
        public event FileZipSavedEventHandler FileZipSavedEvent;

        public delegate void FileUnzippedEventHandler(ProgressEventArgs e);
        public event FileUnzippedEventHandler FileUnzippedEvent;

        /// <summary>
        /// Each relay checks for subscribers first, so a zip or unzip can run on an instance with
        /// no listeners without invoking a null delegate.
        /// </summary>
        void backupingHelper_FileUnzippedEvent(ProgressEventArgs e)
        {
            if (FileUnzippedEvent != null)
                FileUnzippedEvent(e);
        }

        void backupingHelper_FileZipAddedEvent(ProgressEventArgs e)
        {
            if (FileZipAddedEvent != null)
                FileZipAddedEvent(e);
        }

        void backupingHelper_FileZipSavedEvent(ProgressEventArgs e)
        {
            if (FileZipSavedEvent != null)
                FileZipSavedEvent(e);
        }

        #region Public methods

        /// <summary>
        /// Builds the record, makes sure the zip's parent folder exists, then zips driveLetter
        /// combined with SourcePath into syncTargetPath. The record is added and the sync point's
        /// last-backup time is updated only when zipping returned without an exception. The events
        /// list is allocated before anything else and is handed to each file-system call.
        /// </summary>
        public Backup Create(SyncPoint syncPoint, string driveLetter, string syncTargetPath, string description, bool overwriteBackup, out List<Event> events)
        {
            events = new List<Event>();

            Backup backup = new Backup();
            backup.SyncPointId = syncPoint.Id;
            backup.SourcePath = syncPoint.SourcePath;
            backup.TargetPath = syncTargetPath;
            backup.Description = description;
            backup.CreatedDate = DateTime.Now.ToString(Config.DateTimeFormat);

            // Path.GetDirectoryName keeps only the folder part, e.g. D:\Backups\a.zip gives
            // D:\Backups.
            FileSystemHelper.CreateDirectory(Path.GetDirectoryName(backup.TargetPath), events);

            try
            {
                BackupingHelper backupingHelper = new BackupingHelper(backup.Id);
                backupingHelper.FileZipAddedEvent += new BackupingHelper.FileZippedEventHandler(backupingHelper_FileZipAddedEvent);
                backupingHelper.FileZipSavedEvent += new BackupingHelper.FileZippedEventHandler(backupingHelper_FileZipSavedEvent);

                backupingHelper.ZipFast(Path.Combine(driveLetter, syncPoint.SourcePath), syncTargetPath, events);
            }
            catch (ThreadAbortException ex)
            {
                // A thread abort is logged and rethrown as itself, so it does not reach the
                // general handler below and is never wrapped in a BusinessException.
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and rethrown as a BusinessException whose message
                // embeds the full exception text.
                string msg = string.Format("Error occurs while backuping.\r\nDetails:\r\n{0}", ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, msg);
                throw new BusinessException(msg);
            }

            BackupDataAccess.Add(backup);
            SyncPointDataAccess.UpdateLastBackupDateTimeById(syncPoint.Id, DateTime.Now.ToString(Config.DateTimeFormat));

            // With overwriteBackup set, the entry at index 1 of the sync point's list is deleted
            // once the new record is stored, so a list of two drops to one. This calls
            // BackupDataAccess.DeleteById directly, unlike this class's static DeleteById, which
            // also deletes the zip file.
            if (overwriteBackup)
            {
                List<Backup> backups = BackupDataAccess.ListBySyncPointId(backup.SyncPointId);
                if (backups.Count > 1)
                    BackupDataAccess.DeleteById(backups[1].Id);
            }

            return backup;
        }

        public static Backup GetById(Guid id)
        {
            return BackupDataAccess.GetById(id);
        }

        /// <summary>
        /// Throws a BusinessException when no record has the id. The row is deleted before the
        /// file, and a failed file delete is only logged at INFO, so the call still succeeds.
        /// </summary>
        public static void DeleteById(Guid id)
        {
            Backup backup = BackupDataAccess.GetById(id);
            if (backup == null)
            {
                string msg = "'Backup' was not found.";
                CLogger.WriteLog(ELogLevel.INFO, msg);
                throw new BusinessException(msg);
            }

            BackupDataAccess.DeleteById(id);

            try
            {
                FileSystemHelper.DeleteFile(backup.TargetPath, null);
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
            }
        }

        public static void DeleteBySyncPointId(Guid syncPointId)
        {
            // The list is read before the stored procedure deletes the rows because their
            // TargetPath values are needed for the file removal afterwards. Each file is tried on
            // its own, so one failure doesn't stop the rest.
            List<Backup> backups = BackupDataAccess.ListBySyncPointId(syncPointId);
            BackupDataAccess.DeleteBySyncPointId(syncPointId);

            foreach (Backup backup in backups)
            {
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

        /// <summary>
        /// Returns only the backups whose file BackupPhysicalAccess reports as present. Records
        /// whose files are gone stay in the database but are left out.
        /// </summary>
        public static List<Backup> ListBySyncPointId(Guid syncPointId)
        {
            List<Backup> backups = BackupDataAccess.ListBySyncPointId(syncPointId);
            List<Backup> backupsToReturn = new List<Backup>();

            foreach (Backup backup in backups)
            {
                if (BackupPhysicalAccess.IsExist(backup))
                    backupsToReturn.Add(backup);
            }

            return backupsToReturn;
        }

        public static List<Backup> List()
        {
            return BackupDataAccess.List();
        }

        /// <summary>
        /// Empties targetPath by deleting and recreating it, then unzips sourceZipFileName into it.
        /// The running mark is set inside the try so that the finally clears it on success, failure
        /// or abort. A refused call throws before the try, so it never clears the mark of the
        /// restore already running.
        /// </summary>
        public void Restore(Guid backupId, string sourceZipFileName, string targetPath, out List<Event> events)
        {
            if (IsRestoreThreadRunning(backupId))
                throw new BusinessException("Restoring is already running.");

            events = new List<Event>();

            try
            {
                SetRestoreThreadAsRunning(backupId, true);

                FileSystemHelper.DeleteDirectory(targetPath, events);
                FileSystemHelper.CreateDirectory(targetPath, events);

                BackupingHelper backupingHelper = new BackupingHelper(backupId);
                backupingHelper.FileUnzippedEvent += new BackupingHelper.FileUnzippedEventHandler(backupingHelper_FileUnzippedEvent);
                backupingHelper.UnZipFast(sourceZipFileName, targetPath, events);
            }
            catch (ThreadAbortException ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                string msg = string.Format("Error occurs while restoring.\r\nDetails:\r\n{0}", ex.ToString());
                CLogger.WriteLog(ELogLevel.ERROR, msg);
                throw new BusinessException(msg);
            }
            finally
            {
                SetRestoreThreadAsRunning(backupId, false);
            }
        }

        /// <summary>
        /// Ids of the backups now being restored, shared by all instances; every access goes
        /// through _restoreThreadsSyncRoot.
        /// </summary>
        static List<Guid> _restoreThreads = new List<Guid>();
        static object _restoreThreadsSyncRoot = new object();

        /// <summary>
        /// Adding an id that is already present, or removing one that is absent, does nothing, so
        /// the list holds each id at most once.
        /// </summary>
        private static void SetRestoreThreadAsRunning(Guid id, bool isRunning)
        {
            lock (_restoreThreadsSyncRoot)
            {
                if (isRunning && !_restoreThreads.Contains(id))
                    _restoreThreads.Add(id);

                if (!isRunning && _restoreThreads.Contains(id))
                    _restoreThreads.Remove(id);
            }
        }

        /// <summary>
        /// Restore uses this as its guard, and because it is public other callers can also read the
        /// restore state.
        /// </summary>
        public static bool IsRestoreThreadRunning(Guid id)
        {
            lock (_restoreThreadsSyncRoot)
            {
                return _restoreThreads.Contains(id);
            }
        }

        #endregion
    }
}
