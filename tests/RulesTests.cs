/*
 * Checks rules that need no synchronization thread: backup reminder timing, options saved to disk,
 * trial licence expiry, and how FileSystemHelper reports errors. The class joins the Library
 * collection, so it runs one test at a time alongside LibraryJobsTests. Options and registry
 * settings are shared by the whole process, so each test that changes them resets them before it
 * ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Business;
using Common;
using Data;
using DataAccess;
using Exceptions;
using Xunit;

namespace Tests
{
    [Collection("Library")]
    public class RulesTests
    {
        /// <summary>
        /// Formats the moment "days" days before now in Config.DateTimeFormat, the form of the
        /// SyncPoint date strings; a negative value gives a future time, so Ago(-1) is tomorrow.
        /// </summary>
        private static string Ago(double days)
        {
            return DateTime.Now.AddDays(-days).ToString(Config.DateTimeFormat);
        }

        [Fact]
        public void BackupReminderRule()
        {
            SyncPoint syncPoint = new SyncPoint();
            syncPoint.SuggestToBackupEveryNDays = 7;
            // A sync point that was never backed up needs a reminder as soon as a period is set.
            Assert.True(BackupReminderLogic.IsRemindRequired(syncPoint));

            // With a seven-day period, a backup six days ago is too recent and one seven days ago
            // is due.
            syncPoint.LastBackupDateTime = Ago(6);
            Assert.False(BackupReminderLogic.IsRemindRequired(syncPoint));
            syncPoint.LastBackupDateTime = Ago(7);
            Assert.True(BackupReminderLogic.IsRemindRequired(syncPoint));

            // A next-remind time tomorrow suppresses the due reminder; 0.01 day, about 14 minutes,
            // in the past lets it through again.
            syncPoint.NextDateTimeRemindToBackup = Ago(-1);
            Assert.False(BackupReminderLogic.IsRemindRequired(syncPoint));
            syncPoint.NextDateTimeRemindToBackup = Ago(0.01);
            Assert.True(BackupReminderLogic.IsRemindRequired(syncPoint));

            // A period of zero turns reminders off.
            syncPoint.SuggestToBackupEveryNDays = 0;
            Assert.False(BackupReminderLogic.IsRemindRequired(syncPoint));
        }

        [Fact]
        public void OptionsAreSavedAndReadBack()
        {
            string path = Path.Combine(Config.UserDataFolder, "Options.xml");
            Options options = Options.Instance;
            // Flipping the flag makes the saved value differ from what was on disk, so reading it
            // back proves the save.
            options.IsAlwaysInTray = !options.IsAlwaysInTray;
            options.SyncPointSleepTimeout = 1234;
            options.Save();

            Options read = (Options)Serializer.Load(path, typeof(Options));
            Assert.Equal(options.IsAlwaysInTray, read.IsAlwaysInTray);
            Assert.Equal(1234, read.SyncPointSleepTimeout);
            Assert.Equal(options.SuggestToBackupEveryNDays, read.SuggestToBackupEveryNDays);
            // A new SyncPoint takes its SleepTimeout from the current options.
            Assert.Equal(1234, new SyncPoint().SleepTimeout);

            // Saves defaults so later tests and runs do not keep the 1234 timeout.
            Options.DefaultInit().Save();
        }

        [Fact]
        public void LicenceRefusesAKeyAndTheTrialExpiresAfterItsPeriod()
        {
            // A serial the licence does not accept leaves it in trial mode.
            RegistryHelper.SaveSetting("appsettings", "serial", "ABCD1234EFGH5678");
            Assert.True(Context.License.IsTrial);

            // Progress acts as the trial start: now lies within the period, and TrialPeriod + 1
            // days ago lies past it.
            RegistryHelper.SaveSetting("appsettings", "Progress", DateTime.Now.ToString());
            Assert.False(Context.License.IsTrialExpired);
            RegistryHelper.SaveSetting("appsettings", "Progress", DateTime.Now.AddDays(-Config.TrialPeriod - 1).ToString());
            Assert.True(Context.License.IsTrialExpired);

            RegistryHelper.SaveSetting("appsettings", "Progress", DateTime.Now.ToString());
        }

        [Fact]
        public void FileSystemHelperRecordsErrorsInTheListElseThrows()
        {
            // GetTempFileName creates an empty file, so a path beneath it cannot become a
            // directory.
            string file = Path.GetTempFileName();
            string underAFile = Path.Combine(file, "folder");

            List<Event> events = new List<Event>();
            // With a list given, the failure is added as an Error event instead of thrown.
            FileSystemHelper.CreateDirectory(underAFile, events);
            Assert.Single(events);
            Assert.Equal(EventType.Error, events[0].Type);
            // The listing returns an empty result and adds a second event.
            Assert.Empty(FileSystemHelper.DirectoryGetFiles(underAFile, "*.*", SearchOption.AllDirectories, events));
            Assert.Equal(2, events.Count);

            // With a null list the same failures throw BusinessException.
            Assert.Throws<BusinessException>(() => FileSystemHelper.CreateDirectory(underAFile, null));
            Assert.Throws<BusinessException>(() => FileSystemHelper.DirectoryGetFiles(underAFile, "*.*", SearchOption.AllDirectories, null));
        }
    }
}
