/*
 * Runs one background thread per sync point, each mirroring a folder on a USB drive into a target
 * folder and sleeping between passes. A pass creates missing directories and copies new or changed
 * files. It then deletes target directories and files whose source counterpart is gone. Start
 * registers the thread in _threads under the sync point id, and Stop, Pause and Resume abort,
 * suspend or resume it. Each pass reports status and progress through static events, and the
 * static constructor's own handlers keep the latest values in lock-guarded dictionaries read by
 * GetSynchronizationStatus and GetProgress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Data;

namespace Business
{
    public class SynchronizationLogic
    {
        #region delegates
        public delegate void ProgressEventHandler(ProgressEventArgs e);
        private delegate void Start_InternalDelegate(SyncPoint syncPoint, string driveLetter, bool isManual);
        public delegate void SynchronizationCompletedEventHandler(SyncPointEventArgs e);
        public delegate void SynchronizationStatusEventArgsChangedEventHandler(SynchronizationStatusEventArgs e);
        #endregion

        #region events
        /// <summary>
        /// All three events are raised on the sync point's synchronization thread, not on the
        /// thread that called Start, so handlers touching UI controls must marshal to the UI
        /// thread.
        /// </summary>
        public static event SynchronizationCompletedEventHandler SynchronizationCompletedEvent;
        public static event SynchronizationStatusEventArgsChangedEventHandler SynchronizationStatusEventArgsChangedEvent;
        public static event ProgressEventHandler ProgressEvent;
        #endregion

        #region fields
        /// <summary>
        /// Holds one registered thread per sync point id, since Start stops the previous thread
        /// before adding a new one.
        /// </summary>
        private static Dictionary<Guid, Thread> _threads = new Dictionary<Guid, Thread>();
        /// <summary>
        /// Written from synchronization threads through the status handler and read from any
        /// thread, hence the separate lock object.
        /// </summary>
        private static Dictionary<Guid, SynchronizationStatus> _synchronizationStatuses = new Dictionary<Guid, SynchronizationStatus>();
        private static object _synchronizationStatusesSyncRoot = new object();
        /// <summary>
        /// Stop does not remove entries here, so GetProgress keeps returning the last value for a
        /// stopped point.
        /// </summary>
        private static Dictionary<Guid, int> _progress = new Dictionary<Guid, int>();
        private static object _progressStatusesSyncRoot = new object();
        private static List<Guid> _pausedThreads = new List<Guid>();
        private static object _pausedThreadsSyncRoot = new object();
        #endregion

        #region .ctor
        /// <summary>
        /// Subscribes the class's own handlers before any caller can raise the events, so every
        /// status and progress report is also stored.
        /// </summary>
        static SynchronizationLogic()
        {
            SynchronizationStatusEventArgsChangedEvent += new SynchronizationStatusEventArgsChangedEventHandler(SynchronizationLogic_SynchronizationStatusEventArgsChangedEvent);
            ProgressEvent += new ProgressEventHandler(SynchronizationLogic_ProgressEvent);
        }
        #endregion

        #region methods

        #region synchronization methods
        /// <summary>
        /// Does nothing for disabled points. Stop runs first so any running thread for the same id
        /// is aborted and unregistered before the new one is added under that id. Parameters travel
        /// as an object array because ParameterizedThreadStart takes one object, and Start_Threaded
        /// unpacks them in the same order.
        /// </summary>
        public static void Start(SyncPoint syncPoint, string driveLetter, bool isManual)
        {
            if (!syncPoint.IsEnabled)
                return;
            Stop(syncPoint.Id);

            Thread thread = new Thread(new ParameterizedThreadStart(Start_Threaded));
            thread.Priority = ThreadPriority.BelowNormal;
            thread.Start(new object[] { syncPoint, driveLetter, isManual });
            _threads.Add(syncPoint.Id, thread);
        }
        private static void Start_Threaded(object prms)
        {
            SyncPoint syncPoint = (SyncPoint)((object[])prms)[0];
            string driveLetter = (string)((object[])prms)[1];
            bool isManual = (bool)((object[])prms)[2];

            try
            {
                // The loop has no exit, so the thread ends only through an exception, including
                // the abort raised by Stop, which lands in the catch below. isManual is cleared so
                // only the first pass shows message boxes. Thread.Sleep takes milliseconds, so a
                // SleepTimeout of 60 sleeps 60000.
                while (true)// syncronization loop
                {
                    Start_Internal(syncPoint, driveLetter, isManual);
                    isManual = false;
                    Thread.Sleep(syncPoint.SleepTimeout * 1000);
                }
            }
            catch (Exception ex)
            {
                Common.CLogger.WriteLog(Common.ELogLevel.ERROR,
                    string.Format("Error occurs in Start_Threaded. Sync Relationship: {0}\r\nDetails :\r\n{1}", syncPoint, ex.ToString()));
                Stop(syncPoint.Id);
            }
        }
        /// <summary>
        /// One full pass. Progress goes 0, 1, 5, 10, 15, then from 15 to 80 across the files, then
        /// 80, 85, 90, 95 and 100. The helpers add entries to events, and a non-empty list at the
        /// end means "completed with errors".
        /// </summary>
        private static void Start_Internal(SyncPoint syncPoint, string driveLetter, bool isManual)
        {
            List<Event> events = new List<Event>();
            DateTime syncPointStartDate = DateTime.Now;
            if (SynchronizationStatusEventArgsChangedEvent != null)
                SynchronizationStatusEventArgsChangedEvent(new SynchronizationStatusEventArgs(syncPoint, SynchronizationStatus.Synchronizing));
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 0, 100, syncPointStartDate, ""));

            // create target folder if not exist
            DataAccess.FileSystemHelper.CreateDirectory(syncPoint.TargetPath, events);
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 1, 100, syncPointStartDate, ""));

            // create directories on the target device
            string[] directoriesToCreate = DataAccess.FileSystemHelper.DirectoryGetDirectories(Path.Combine(driveLetter, syncPoint.SourcePath), "*.*", SearchOption.AllDirectories, events);
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 5, 100, syncPointStartDate, ""));
            foreach (string directoryFullPath in directoriesToCreate)
            {
                string sourceDirRelPath = Common.PathHelper.RelativePath(Path.Combine(driveLetter, syncPoint.SourcePath), directoryFullPath);
                string targetDir = Path.Combine(syncPoint.TargetPath, sourceDirRelPath);
                DataAccess.FileSystemHelper.CreateDirectory(targetDir, directoryFullPath, events);
            }
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 10, 100, syncPointStartDate, ""));

            // copy files to target device
            string[] filesToCopy = DataAccess.FileSystemHelper.DirectoryGetFiles(Path.Combine(driveLetter, syncPoint.SourcePath), "*.*", SearchOption.AllDirectories, events);
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 15, 100, syncPointStartDate, ""));
            int processedFilesCount = 0;
            foreach (string filePath in filesToCopy)
            {
                processedFilesCount++;
                if (ProgressEvent != null)
                    ProgressEvent(new ProgressEventArgs(syncPoint.Id, 15 + (65 * processedFilesCount / filesToCopy.Length), 100, syncPointStartDate, ""));
                string relPath = Common.PathHelper.RelativePath(Path.Combine(driveLetter, syncPoint.SourcePath), filePath);
                string targetFilePath = Path.Combine(syncPoint.TargetPath, relPath);
                if (IsFileRequiredToCopy(filePath, targetFilePath, events))
                    DataAccess.FileSystemHelper.CopyFile(targetFilePath, filePath, events);
            }
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 80, 100, syncPointStartDate, ""));

            // delete directories not in the source device
            string[] directoriesOnDevice = DataAccess.FileSystemHelper.DirectoryGetDirectories(syncPoint.TargetPath, "*.*", SearchOption.AllDirectories, events);
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 85, 100, syncPointStartDate, ""));
            foreach (string directoryFullPath in directoriesOnDevice)
            {
                string relativePath = Common.PathHelper.RelativePath(syncPoint.TargetPath, directoryFullPath);
                string correspondingSourcePath = Path.Combine(Path.Combine(driveLetter, syncPoint.SourcePath), relativePath);
                try
                {
                    // The drive-ready check stops an unplugged source drive from making every
                    // source path look missing, which would get every target folder deleted.
                    // Failures are logged per directory and the loop continues.
                    if (new DriveInfo(Path.GetPathRoot(correspondingSourcePath)).IsReady &&
                        !DataAccess.FileSystemHelper.DirectoryExists(correspondingSourcePath, events))
                        DataAccess.FileSystemHelper.DeleteDirectory(directoryFullPath, events);
                }
                catch (Exception ex)
                {
                    string error = string.Format("Error occurs while trying to delete directory '{0}'.\r\nDetails:\r\n{1}", directoryFullPath, ex.ToString());
                    Common.CLogger.WriteLog(Common.ELogLevel.ERROR, error);
                }
            }

            // delete files not in the source device
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 90, 100, syncPointStartDate, ""));
            // Files are listed only after stale directories were removed, so files inside a
            // deleted directory are not visited again.
            string[] filesOnDevice = DataAccess.FileSystemHelper.DirectoryGetFiles(syncPoint.TargetPath, "*.*", SearchOption.AllDirectories, events);
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 95, 100, syncPointStartDate, ""));
            foreach (string filePath in filesOnDevice)
            {
                string relativePath = Common.PathHelper.RelativePath(syncPoint.TargetPath, filePath);
                string correspondingSourcePath = Path.Combine(Path.Combine(driveLetter, syncPoint.SourcePath), relativePath);
                try
                {
                    if (new DriveInfo(Path.GetPathRoot(correspondingSourcePath)).IsReady &&
                        !DataAccess.FileSystemHelper.FileExists(correspondingSourcePath, events))
                        DataAccess.FileSystemHelper.DeleteFile(filePath, events);
                }
                catch (Exception ex)
                {
                    string error = string.Format("Error occurs while trying to delete file '{0}'.\r\nDetails:\r\n{1}", filePath, ex.ToString());
                    Common.CLogger.WriteLog(Common.ELogLevel.ERROR, error);
                }
            }

            // update lastCompletedDate value
            DataAccess.SyncPointDataAccess.UpdateLastCompletedDateById(syncPoint.Id, DateTime.Now.ToString(Config.DateTimeFormat));
            if (ProgressEvent != null)
                ProgressEvent(new ProgressEventArgs(syncPoint.Id, 100, 100, syncPointStartDate, ""));
            if (SynchronizationCompletedEvent != null)
                SynchronizationCompletedEvent(new SyncPointEventArgs(syncPoint, events));
            if (SynchronizationStatusEventArgsChangedEvent != null)
                SynchronizationStatusEventArgsChangedEvent(new SynchronizationStatusEventArgs(syncPoint, SynchronizationStatus.Sleeping));
            // Message boxes block this synchronization thread until closed, so the sleep before
            // the next pass starts only afterwards.
            if (isManual)
                if (events.Count > 0)
                {
                    string message = "Synchronization completed with errors";
                    NotifierLogic.Notify(System.Windows.Forms.ToolTipIcon.Error, "Error", message);
                    System.Windows.Forms.MessageBox.Show(message, Data.Config.ApplicationName);
                }
                else
                {
                    string message = "Synchronization completed";
                    NotifierLogic.Notify(System.Windows.Forms.ToolTipIcon.Info, "Info", message);
                    System.Windows.Forms.MessageBox.Show(message, Data.Config.ApplicationName);
                }
        }
        /// <summary>
        /// Only a live, registered thread is acted on. An unknown id or a finished thread leaves
        /// _threads and the status map unchanged.
        /// </summary>
        public static void Stop(Guid syncPointId)
        {
            if (_threads.ContainsKey(syncPointId) && _threads[syncPointId] != null && _threads[syncPointId].IsAlive)
            {
                try
                {
                    // A synchronization thread that stops itself after an error is neither aborted
                    // nor joined: it ends when its handler returns, after the removal below.
                    if (_threads[syncPointId] != Thread.CurrentThread)
                    {
                        // Resumed first because Abort on a suspended thread throws
                        // ThreadStateException instead of aborting it. Join then waits until the
                        // thread has run its catch block.
                        if ((_threads[syncPointId].ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                            _threads[syncPointId].Resume();
                        _threads[syncPointId].Abort();
                        _threads[syncPointId].Join();
                    }
                }
                catch (Exception ex)
                {
                    SyncPoint syncPoint = DataAccess.SyncPointDataAccess.GetById(syncPointId);
                    Common.CLogger.WriteLog(Common.ELogLevel.ERROR,
                        string.Format("Error occurs while stopping syncronization thread. Sync Relationship: {0}\r\nDetails :\r\n{1}", syncPoint, ex.ToString()));
                }
                _threads[syncPointId] = null;
                _threads.Remove(syncPointId);
                // GetSynchronizationStatus returns NotSet for this id afterwards.
                RemoveSynchronizationStatus(syncPointId);
            }
        }
        /// <summary>
        /// Suspends the thread wherever it is, even mid-copy. The Paused status reaches the status
        /// map only through the event, so it is recorded only when the sync point is still found by
        /// id.
        /// </summary>
        public static void Pause(Guid syncPointId)
        {
            if (_threads.ContainsKey(syncPointId) && _threads[syncPointId] != null && _threads[syncPointId].IsAlive)
            {
                _threads[syncPointId].Suspend();
                if (SynchronizationStatusEventArgsChangedEvent != null)
                {
                    SyncPoint syncPoint = DataAccess.SyncPointDataAccess.GetById(syncPointId);
                    if (syncPoint != null)
                    {
                        SynchronizationStatusEventArgsChangedEvent(new SynchronizationStatusEventArgs(syncPoint, SynchronizationStatus.Paused));
                    }
                }
            }
        }
        public static void Resume(Guid syncPointId)
        {
            // Acts only on a thread that is suspended or about to be. Otherwise nothing happens
            // and no Resumed status is raised.
            if (_threads.ContainsKey(syncPointId) && _threads[syncPointId] != null && _threads[syncPointId].IsAlive && (_threads[syncPointId].ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
            {
                _threads[syncPointId].Resume();
                if (SynchronizationStatusEventArgsChangedEvent != null)
                {
                    SyncPoint syncPoint = DataAccess.SyncPointDataAccess.GetById(syncPointId);
                    if (syncPoint != null)
                    {
                        SynchronizationStatusEventArgsChangedEvent(new SynchronizationStatusEventArgs(syncPoint, SynchronizationStatus.Resumed));
                    }
                }
            }
        }
        /// <summary>
        /// Starts each sync point listed for an available USB drive only when ContainsSyncPoint
        /// confirms it for that drive letter. These starts are not manual, so no message boxes
        /// follow.
        /// </summary>
        public static void StartAll()
        {
            UsbDriveCollection usbDrives = UsbDriveLogic.GetAvailableDisks();
            foreach (UsbDrive usbDrive in usbDrives)
            {
                List<SyncPoint> syncPoints = SyncPointLogic.ListByUsbDrive(usbDrive.DriveLetter);
                foreach (SyncPoint syncPoint in syncPoints)
                    if (UsbDriveLogic.ContainsSyncPoint(usbDrive.DriveLetter, syncPoint))
                        Start(syncPoint, usbDrive.DriveLetter, false);
            }
        }
        public static void StopAll()
        {
            List<Guid> syncPointIds = new List<Guid>();
            // Keys are copied first because Stop removes entries, and removing from a dictionary
            // during enumeration throws. The dictionary is then replaced, dropping entries Stop
            // left because their thread was already dead.
            foreach (KeyValuePair<Guid, Thread> pair in _threads)
                syncPointIds.Add(pair.Key);
            foreach (Guid syncPointId in syncPointIds)
                Stop(syncPointId);
            _threads = new Dictionary<Guid, Thread>();
        }
        /// <summary>
        /// Files with the exact extension .syncid are never copied. Otherwise a copy is needed when
        /// sizes or last write times differ. A value a helper cannot read comes back null and that
        /// comparison is skipped, so if both kinds of read fail the answer is false. Example: both
        /// files are 100 bytes and the source was written later, giving true.
        /// </summary>
        private static bool IsFileRequiredToCopy(string sourceFilePath, string targetFilePath, List<Event> events)
        {
            if (Path.GetExtension(sourceFilePath) == ".syncid")
                return false;
            // A file not yet on the computer is copied; asking its size would record an error
            if (!DataAccess.FileSystemHelper.FileExists(targetFilePath, events))
                return true;
            // True if file size property mismatch
            long? sourceFileSize = DataAccess.FileSystemHelper.FileGetSize(sourceFilePath, events);
            long? targetFileSize = DataAccess.FileSystemHelper.FileGetSize(targetFilePath, events);
            if (sourceFileSize.HasValue && targetFileSize.HasValue && sourceFileSize != targetFileSize)
                return true;
            // True if file last modification date property mismatch
            DateTime? sourceFileLastWriteTime = DataAccess.FileSystemHelper.FileGetLastWriteTime(sourceFilePath, events);
            DateTime? targetFileLastWriteTime = DataAccess.FileSystemHelper.FileGetLastWriteTime(targetFilePath, events);
            if (sourceFileLastWriteTime.HasValue && targetFileLastWriteTime.HasValue && sourceFileLastWriteTime != targetFileLastWriteTime)
                return true;
            return false;
        }
        #endregion

        #region synchronization status methods
        private static void SetSynchronizationStatus(Guid id, SynchronizationStatus synchronizationStatus)
        {
            lock (_synchronizationStatusesSyncRoot)
            {
                if (_synchronizationStatuses.ContainsKey(id))
                    _synchronizationStatuses[id] = synchronizationStatus;
                else
                    _synchronizationStatuses.Add(id, synchronizationStatus);
            }
        }
        /// <summary>
        /// Returns NotSet for a point never started or already stopped.
        /// </summary>
        public static SynchronizationStatus GetSynchronizationStatus(Guid id)
        {
            lock (_synchronizationStatusesSyncRoot)
            {
                return _synchronizationStatuses.ContainsKey(id) ? _synchronizationStatuses[id] : SynchronizationStatus.NotSet;
            }
        }
        private static void RemoveSynchronizationStatus(Guid id)
        {
            lock (_synchronizationStatusesSyncRoot)
            {
                if (_synchronizationStatuses.ContainsKey(id))
                    _synchronizationStatuses.Remove(id);
            }
        }
        /// <summary>
        /// Runs on the thread that raised the event, which is why the status map is locked.
        /// </summary>
        private static void SynchronizationLogic_SynchronizationStatusEventArgsChangedEvent(SynchronizationStatusEventArgs e)
        {
            SetSynchronizationStatus(e.SyncPoint.Id, e.SynchronizationStatus);
        }
        #endregion

        #region progress methods
        private static void SetProgress(Guid id, int progress)
        {
            lock (_progressStatusesSyncRoot)
            {
                if (_progress.ContainsKey(id))
                    _progress[id] = progress;
                else
                    _progress.Add(id, progress);
            }
        }
        public static int GetProgress(Guid id)
        {
            lock (_progressStatusesSyncRoot)
            {
                return _progress.ContainsKey(id) ? _progress[id] : 0;
            }
        }
        private static void SynchronizationLogic_ProgressEvent(ProgressEventArgs e)
        {
            // Every caller here passes 100 as TotalFiles, so the stored value equals
            // ProcessedFiles; for example, 36 stays 36.
            SetProgress(e.ObjectId, 100 * e.ProcessedFiles / e.TotalFiles);
        }
        #endregion
        #endregion
    }
}
