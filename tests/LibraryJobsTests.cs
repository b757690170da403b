/*
 * Exercises the library's sync-point, synchronization and backup jobs end to end on fresh temp
 * folders with xUnit. Helpers make a new folder, register a sync point for a drive folder and a
 * computer folder, run one synchronization pass by waiting on its status events, and create zip
 * backups. Each test then checks records through the Logic classes and files on disk. Because
 * SynchronizationLogic raises static events and keeps threads for the whole process, the tests
 * share the "Library" collection, so they run one after another, and its fixture stops every
 * thread at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Business;
using Data;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Stops every synchronization thread and the flash-drive poller once the tests are done:
    /// both are foreground threads.
    /// </summary>
    public class ThreadsStopper : IDisposable
    {
        /// <summary>
        /// xUnit calls this once, after the last test of every class in the Library collection,
        /// because the fixture is shared through ICollectionFixture.
        /// </summary>
        public void Dispose()
        {
            SynchronizationLogic.StopAll();
            Usb.UsbDriveManager.StopAll();
        }
    }

    /// <summary>
    /// This name must match the [Collection("Library")] attribute on each test class; otherwise
    /// that class gets no ThreadsStopper and may run in parallel with the others.
    /// </summary>
    [CollectionDefinition("Library")]
    public class LibraryCollection : ICollectionFixture<ThreadsStopper>
    {
    }

    /// <summary>
    /// The jobs of the library on real folders. Mono reports no removable drive, so a temp
    /// folder stands for the flash drive: drive letter "/", and the folder written with two more
    /// slashes in front, as Register drops a three-character drive root.
    /// </summary>
    [Collection("Library")]
    public class LibraryJobsTests
    {
        /// <summary>
        /// Passed as the drive to every Logic call and used to build the DriveInfo; on Mono "/" is
        /// the file system root.
        /// </summary>
        internal const string DriveLetter = "/";

        /// <summary>
        /// Each call makes a new empty folder under the temp path, named with a GUID in "N" form
        /// (32 hex digits, no dashes), so no two tests share files.
        /// </summary>
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fds-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The marker file the library writes into a synced folder is named by the sync point's Id
        /// followed by Context.SYNCH_FILE_NAME_EXT.
        /// </summary>
        private static string Marker(string folder, SyncPoint syncPoint)
        {
            return Path.Combine(folder, syncPoint.Id + Context.SYNCH_FILE_NAME_EXT);
        }

        internal static SyncPoint Register(string driveFolder, string computerFolder, int sleepTimeout = 3600)
        {
            List<Event> events;
            // For a drive folder "/tmp/fds-x" the argument is "///tmp/fds-x"; cutting three
            // characters leaves "tmp/fds-x", and Path.Combine("/", "tmp/fds-x") later gives the
            // folder back.
            SyncPoint syncPoint = SyncPointLogic.Register("//" + driveFolder, computerFolder, "test", sleepTimeout,
                new UsbDrive(new DriveInfo(DriveLetter)), out events);
            // Any event at all fails the test, so callers only get a sync point whose registration
            // reported nothing.
            Assert.Empty(events);
            return syncPoint;
        }

        /// <summary>
        /// Starts the synchronization thread and waits for the end of its first pass (the status
        /// Sleeping comes last); the thread is left sleeping when leaveRunning is set. Returns the
        /// errors that the pass reported.
        /// </summary>
        private static List<Event> Synchronize(SyncPoint syncPoint, bool leaveRunning = false)
        {
            // Stays null if no completed event for this sync point arrives before the wait ends.
            List<Event> events = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                SynchronizationLogic.SynchronizationCompletedEventHandler completed = e =>
                {
                    // The events are static and raised for every sync point, so each handler
                    // ignores other Ids, such as a thread another test left running.
                    if (e.SyncPoint.Id == syncPoint.Id)
                        events = e.Events;
                };
                SynchronizationLogic.SynchronizationStatusEventArgsChangedEventHandler handler = e =>
                {
                    if (e.SyncPoint.Id == syncPoint.Id && e.SynchronizationStatus == SynchronizationStatus.Sleeping)
                        done.Set();
                };
                // Both handlers are attached before Start, so a pass that ends at once cannot
                // raise Sleeping before anyone listens and leave the wait hanging.
                SynchronizationLogic.SynchronizationCompletedEvent += completed;
                SynchronizationLogic.SynchronizationStatusEventArgsChangedEvent += handler;
                try
                {
                    SynchronizationLogic.Start(syncPoint, DriveLetter, false);
                    // Waits at most 30 seconds; on timeout the assertion fails and the finally
                    // still detaches the handlers and stops the thread.
                    Assert.True(done.WaitOne(30000), "synchronization did not complete");
                }
                finally
                {
                    // Detaching here keeps these closures, which hold the ManualResetEvent
                    // disposed at the end of the using, from being called by later passes.
                    SynchronizationLogic.SynchronizationCompletedEvent -= completed;
                    SynchronizationLogic.SynchronizationStatusEventArgsChangedEvent -= handler;
                    // Only PauseResumeAndEnableDisable leaves the thread running, and it stops the
                    // thread itself.
                    if (!leaveRunning)
                        SynchronizationLogic.Stop(syncPoint.Id);
                }
            }
            return events;
        }

        internal static Backup CreateBackup(SyncPoint syncPoint, string zipFolder, bool overwrite)
        {
            List<Event> events;
            // Every backup gets a new random zip name, so overwrite acts on the earlier backup
            // record, not on a file with the same name.
            string zip = Path.Combine(zipFolder, Guid.NewGuid().ToString("N") + ".zip");
            Backup backup = new BackupLogic().Create(syncPoint, DriveLetter, zip, "backup", overwrite, out events);
            Assert.Empty(events);
            return backup;
        }

        [Fact]
        public void RegisterStoresTheRecordCreatesTheTargetAndBothMarkers()
        {
            string drive = NewFolder();
            // The target is a subfolder that does not exist yet, so the test shows that Register
            // creates it.
            string computer = Path.Combine(NewFolder(), "target");

            SyncPoint syncPoint = Register(drive, computer);

            SyncPoint stored = SyncPointLogic.GetById(syncPoint.Id);
            // drive.Substring(1) is the drive folder without its root slash, the same string that
            // the three-character cut in Register leaves.
            Assert.Equal(drive.Substring(1), stored.SourcePath);
            Assert.Equal(computer, stored.TargetPath);
            Assert.True(stored.IsEnabled);
            Assert.True(File.Exists(Marker(drive, syncPoint)));
            Assert.True(File.Exists(Marker(computer, syncPoint)));
            Assert.Contains(SyncPointLogic.ListByUsbDrive(DriveLetter), s => s.Id == syncPoint.Id);
            Assert.True(UsbDriveLogic.ContainsSyncPoint(DriveLetter, stored));
        }

        [Fact]
        public void SynchronizeCopiesNewAndChangedFilesAndRemovesDeletedOnes()
        {
            string drive = NewFolder();
            string computer = NewFolder();
            File.WriteAllText(Path.Combine(drive, "a.txt"), "one");
            Directory.CreateDirectory(Path.Combine(drive, "sub"));
            File.WriteAllText(Path.Combine(drive, "sub", "b.txt"), "two");
            SyncPoint syncPoint = Register(drive, computer);

            // The first pass copies both the top file and the file in the nested folder.
            Assert.Empty(Synchronize(syncPoint));
            Assert.Equal("one", File.ReadAllText(Path.Combine(computer, "a.txt")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(computer, "sub", "b.txt")));
            Assert.False(string.IsNullOrEmpty(SyncPointLogic.GetById(syncPoint.Id).LastCompletedDate));

            // The second pass covers a changed file, a removed folder and a new file at once.
            File.WriteAllText(Path.Combine(drive, "a.txt"), "changed");
            Directory.Delete(Path.Combine(drive, "sub"), true);
            File.WriteAllText(Path.Combine(drive, "c.txt"), "three");
            Assert.Empty(Synchronize(syncPoint));

            Assert.Equal("changed", File.ReadAllText(Path.Combine(computer, "a.txt")));
            Assert.Equal("three", File.ReadAllText(Path.Combine(computer, "c.txt")));
            Assert.False(Directory.Exists(Path.Combine(computer, "sub")));
            // Removing files that are gone from the drive leaves the marker in the computer
            // folder.
            Assert.True(File.Exists(Marker(computer, syncPoint)));
        }

        [Fact]
        public void DeleteWithTargetAndBackupsRemovesThemAll()
        {
            string drive = NewFolder();
            string computer = NewFolder();
            SyncPoint syncPoint = Register(drive, computer);
            Backup backup = CreateBackup(syncPoint, NewFolder(), false);

            // Both flags true here and both false in the next test, so the pair shows their
            // combined effect, not which flag governs what.
            SyncPointLogic.DeleteById(syncPoint.Id, true, true, DriveLetter);

            Assert.Null(SyncPointLogic.GetById(syncPoint.Id));
            Assert.False(Directory.Exists(computer));
            Assert.False(File.Exists(backup.TargetPath));
            Assert.Null(BackupLogic.GetById(backup.Id));
            Assert.False(File.Exists(Marker(drive, syncPoint)));
        }

        [Fact]
        public void DeleteWithoutTargetAndBackupsKeepsThem()
        {
            string drive = NewFolder();
            string computer = NewFolder();
            SyncPoint syncPoint = Register(drive, computer);
            Backup backup = CreateBackup(syncPoint, NewFolder(), false);

            SyncPointLogic.DeleteById(syncPoint.Id, false, false, DriveLetter);

            Assert.Null(SyncPointLogic.GetById(syncPoint.Id));
            Assert.True(Directory.Exists(computer));
            // The computer folder is kept, but its marker is removed along with the record.
            Assert.False(File.Exists(Marker(computer, syncPoint)));
            Assert.False(File.Exists(Marker(drive, syncPoint)));
            Assert.True(File.Exists(backup.TargetPath));
            Assert.NotNull(BackupLogic.GetById(backup.Id));
        }

        [Fact]
        public void CreateBackupZipsTheFolderAndOverwriteDropsThePreviousRecord()
        {
            string drive = NewFolder();
            File.WriteAllText(Path.Combine(drive, "a.txt"), "one");
            SyncPoint syncPoint = Register(drive, NewFolder());
            // The "backups" folder does not exist yet, yet the backup still completes with no
            // events.
            string zipFolder = Path.Combine(NewFolder(), "backups");

            Backup first = CreateBackup(syncPoint, zipFolder, false);

            using (ZipFile zip = ZipFile.Read(first.TargetPath))
                Assert.True(zip.ContainsEntry("a.txt"));
            Backup stored = BackupLogic.GetById(first.Id);
            Assert.Equal(syncPoint.SourcePath, stored.SourcePath);
            Assert.Equal("backup", stored.Description);
            Assert.NotNull(SyncPointLogic.GetById(syncPoint.Id).LastBackupDT);

            // The list is newest first by CreatedDate, kept to the second.
            Thread.Sleep(1100);
            // With overwrite set, only the second backup remains listed for the sync point.
            Backup second = CreateBackup(syncPoint, zipFolder, true);

            List<Backup> backups = BackupLogic.ListBySyncPointId(syncPoint.Id);
            Assert.Single(backups);
            Assert.Equal(second.Id, backups[0].Id);
        }

        [Fact]
        public void ListSkipsBackupsWhoseZipIsGoneAndDeleteRemovesRecordAndZip()
        {
            SyncPoint syncPoint = Register(NewFolder(), NewFolder());
            Backup gone = CreateBackup(syncPoint, NewFolder(), false);
            // A relative path, as one on a network share, has no drive root.
            string relativeFolder = "fds-" + Guid.NewGuid().ToString("N");
            // The relative folder is created under the current directory, not the temp folder.
            Backup kept = CreateBackup(syncPoint, relativeFolder, false);
            // With its zip gone, the first backup's record is skipped by the list.
            File.Delete(gone.TargetPath);

            List<Backup> backups = BackupLogic.ListBySyncPointId(syncPoint.Id);
            Assert.Single(backups);
            Assert.Equal(kept.Id, backups[0].Id);

            BackupLogic.DeleteById(kept.Id);
            Assert.Null(BackupLogic.GetById(kept.Id));
            Assert.False(File.Exists(kept.TargetPath));
            // A second delete of the same Id finds no record and throws.
            Assert.Throws<Exceptions.BusinessException>(() => BackupLogic.DeleteById(kept.Id));
            // The non-recursive delete works because the zip inside was already removed.
            Directory.Delete(relativeFolder);
        }

        [Fact]
        public void RestorePutsTheBackupBackIntoTheDriveFolder()
        {
            string drive = NewFolder();
            File.WriteAllText(Path.Combine(drive, "a.txt"), "one");
            SyncPoint syncPoint = Register(drive, NewFolder());
            Backup backup = CreateBackup(syncPoint, NewFolder(), false);
            File.Delete(Path.Combine(drive, "a.txt"));
            // The junk file shows that restore also clears files not in the backup.
            File.WriteAllText(Path.Combine(drive, "junk.txt"), "junk");

            List<Event> events;
            // The target is rebuilt from the drive letter and the stored source, "/" plus
            // "tmp/fds-x", which is the drive folder itself.
            new BackupLogic().Restore(backup.Id, backup.TargetPath, Path.Combine(DriveLetter, backup.SourcePath), out events);

            Assert.Empty(events);
            Assert.Equal("one", File.ReadAllText(Path.Combine(drive, "a.txt")));
            Assert.False(File.Exists(Path.Combine(drive, "junk.txt")));
            Assert.True(File.Exists(Marker(drive, syncPoint)));
        }

        [Fact]
        public void FailingZipIsReportedAndItsBackupIsNotListed()
        {
            string drive = NewFolder();
            SyncPoint syncPoint = Register(drive, NewFolder());
            // With the drive folder gone, the zip step has nothing to read and fails.
            Directory.Delete(drive, true);

            List<Event> events;
            // Create is called directly because the CreateBackup helper fails on any event.
            new BackupLogic().Create(syncPoint, DriveLetter, Path.Combine(NewFolder(), "b.zip"), "", false, out events);

            Assert.Contains(events, e => e.Type == EventType.Error && e.Message.StartsWith("Error occurs while backuping files."));
            Assert.Empty(BackupLogic.ListBySyncPointId(syncPoint.Id));
        }

        [Fact]
        public void PauseResumeAndEnableDisable()
        {
            // Under Mono a thread suspended and resumed in its sleep takes an abort only when the
            // sleep ends, so the disable below waits for this short timeout.
            SyncPoint syncPoint = Register(NewFolder(), NewFolder(), 3);
            Synchronize(syncPoint, true);
            try
            {
                // Each PauseResume call toggles the thread: first Paused, then Resumed.
                SyncPointLogic.PauseResume(syncPoint.Id);
                Assert.Equal(SynchronizationStatus.Paused, SynchronizationLogic.GetSynchronizationStatus(syncPoint.Id));
                SyncPointLogic.PauseResume(syncPoint.Id);
                Assert.Equal(SynchronizationStatus.Resumed, SynchronizationLogic.GetSynchronizationStatus(syncPoint.Id));

                // Disabling stops the thread, so its status goes back to NotSet.
                SyncPointLogic.EnableDisable(syncPoint.Id, DriveLetter);
                Assert.False(SyncPointLogic.GetById(syncPoint.Id).IsEnabled);
                Assert.Equal(SynchronizationStatus.NotSet, SynchronizationLogic.GetSynchronizationStatus(syncPoint.Id));

                // Re-enabling starts a new thread; SpinUntil polls for up to 30 seconds until its
                // first pass reaches Sleeping.
                SyncPointLogic.EnableDisable(syncPoint.Id, DriveLetter);
                Assert.True(SyncPointLogic.GetById(syncPoint.Id).IsEnabled);
                Assert.True(SpinWait.SpinUntil(() =>
                    SynchronizationLogic.GetSynchronizationStatus(syncPoint.Id) == SynchronizationStatus.Sleeping, 30000));
            }
            finally
            {
                SynchronizationLogic.Stop(syncPoint.Id);
            }
        }
    }
}
