using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Business;
using Data;
using Win;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every form of the program is created and loaded (shown) under Xvfb, which shows that its
    /// designer code and resources hold; Mono hands an exception in Load to ThreadException.
    /// The drive-bound forms get a sync relationship and a backup made through the library.
    /// BackupRestoreForm and SyncPointRegisterForm stop their Load at a "not found" message (Mono
    /// reports no flash drive), so they are only created. The main window already shows (and
    /// loads) in its constructor, from its SizeChanged handler.
    /// </summary>
    [Collection("Library")]
    public class FormsTests
    {
        /// <summary>
        /// Runs the action on an STA thread, as the program's own UI thread, and returns what it
        /// threw or what reached ThreadException.
        /// </summary>
        private static Exception RunOnUiThread(Action action, Func<string> whatWasDone)
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (sender, e) => error = e.Exception;
                    action();
                    if (Context.NotifyIcon != null)
                        Context.NotifyIcon.Visible = false;
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000), "a form waits for input; " + whatWasDone());
            return error;
        }

        /// <summary>
        /// Closes every message box as it shows (a timer of the UI thread) and keeps its caption.
        /// </summary>
        private static List<string> CloseMessageBoxes()
        {
            List<string> captions = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal)
                    {
                        captions.Add(form.Text);
                        form.Close();
                        break;
                    }
            };
            timer.Start();
            return captions;
        }

        [Fact]
        public void EveryFormIsCreatedAndLoaded()
        {
            // As at the start of the program, the main window opens only while the trial runs.
            Assert.False(Context.License.IsTrialExpired);
            SyncPoint syncPoint = LibraryJobsTests.Register(LibraryJobsTests.NewFolder(), LibraryJobsTests.NewFolder());
            Backup backup = LibraryJobsTests.CreateBackup(syncPoint, LibraryJobsTests.NewFolder(), false);
            UsbDrive drive = new UsbDrive(new System.IO.DriveInfo(LibraryJobsTests.DriveLetter));
            List<string> loaded = new List<string>();

            Exception error = RunOnUiThread(() =>
            {
                MainForm mainForm = Controller.GetMainForm();
                if (mainForm.Text == Config.ApplicationFullName)
                    loaded.Add(mainForm.GetType().Name);
                Form[] forms =
                {
                    mainForm,
                    new AboutForm(),
                    new OptionsForm(),
                    new RegistrationForm(),
                    new BuyNowPopUpForm(),
                    new EventListForm(new List<Event> { new Event(EventType.Error, "error") }, "message"),
                    new BackupManageForm(syncPoint),
                    new BackupCreateForm(drive, syncPoint, false),
                    new BackupReminderForm(drive, syncPoint),
                    new SyncPointDeleteForm(syncPoint.Id, LibraryJobsTests.DriveLetter),
                    new SyncPointDetailsForm(syncPoint.Id, LibraryJobsTests.DriveLetter),
                };
                new BackupRestoreForm(backup.Id).Dispose();
                new SyncPointRegisterForm(drive).Dispose();
                foreach (Form form in forms)
                {
                    form.Load += (sender, e) => loaded.Add(sender.GetType().Name);
                    form.Show();
                    Application.DoEvents();
                    form.Dispose();
                }

                // Once the cached main window is disposed, a new one is made.
                MainForm newMainForm = Controller.GetMainForm();
                Assert.False(newMainForm.IsDisposed);
                newMainForm.Dispose();
            }, () => "loaded: " + string.Join(", ", loaded));

            Assert.Null(error);
            Assert.True(loaded.Count == 11, "loaded: " + string.Join(", ", loaded));
        }

        [Fact]
        public void RefusedInputLeavesTheWindowOpenForARetry()
        {
            string driveFolder = LibraryJobsTests.NewFolder();
            SyncPoint syncPoint = LibraryJobsTests.Register(driveFolder, LibraryJobsTests.NewFolder());
            UsbDrive drive = new UsbDrive(new System.IO.DriveInfo(LibraryJobsTests.DriveLetter));
            List<string> messages = null;

            Exception error = RunOnUiThread(() =>
            {
                messages = CloseMessageBoxes();

                // Options: an emptied timeout box is refused and no option changes.
                bool isAlwaysInTray = Options.Instance.IsAlwaysInTray;
                OptionsForm options = new OptionsForm();
                options.Show();
                ((CheckBox)options.Controls.Find("ceIsAlwaysInTray", true)[0]).Checked = !isAlwaysInTray;
                options.Controls.Find("txtSyncPointSleepTimeout", true)[0].Text = "";
                ((Button)options.Controls.Find("btnApply", true)[0]).PerformClick();
                Assert.Single(messages);
                Assert.False(options.IsDisposed);
                Assert.Equal(isAlwaysInTray, Options.Instance.IsAlwaysInTray);
                options.Dispose();

                // Backup: a backup file inside the flash-drive folder is refused, and Backup can
                // be clicked again.
                BackupCreateForm backupForm = new BackupCreateForm(drive, syncPoint, false);
                backupForm.Show();
                backupForm.Controls.Find("txtBackupTargetPath", true)[0].Text = System.IO.Path.Combine(driveFolder, "b.zip");
                Button btnBackup = (Button)backupForm.Controls.Find("btnBackup", true)[0];
                btnBackup.PerformClick();
                DateTime until = DateTime.Now.AddSeconds(15);
                while ((messages.Count < 2 || !btnBackup.Enabled) && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(2, messages.Count);
                Assert.True(btnBackup.Enabled, "Backup stays disabled");
                Assert.False(backupForm.IsDisposed);
                backupForm.Dispose();
            }, () => "messages: " + (messages == null ? "" : string.Join(", ", messages)));

            Assert.Null(error);
        }

        [Fact]
        public void AlwaysInTrayLoadsTheMainWindowOnceWhateverOptionsDoes()
        {
            List<string> messages = null;
            Exception error = RunOnUiThread(() =>
            {
                messages = CloseMessageBoxes();
                bool isAlwaysInTray = Options.Instance.IsAlwaysInTray;
                FirstRunActionEnum firstRunAction = Context.FirstRunAction;
                Options.Instance.IsAlwaysInTray = true;
                Context.FirstRunAction = FirstRunActionEnum.EnterLicense;
                try
                {
                    // With the option on, Load asks for the licence once: not again when Options
                    // closes, nor when Apply changes the taskbar setting.
                    MainForm mainForm = Controller.GetMainForm();
                    OptionsForm options = new OptionsForm();
                    Controller.ShowForm(options, mainForm);
                    ((Button)options.Controls.Find("btnCancel", true)[0]).PerformClick();
                    Application.DoEvents();
                    Controller.SetShowInTaskbar(true);
                    Application.DoEvents();
                    mainForm.Dispose();
                }
                finally
                {
                    Options.Instance.IsAlwaysInTray = isAlwaysInTray;
                    Context.FirstRunAction = firstRunAction;
                }
            }, () => "messages: " + (messages == null ? "" : string.Join(", ", messages)));

            Assert.Null(error);
            Assert.Equal(new[] { "Enter License Key" }, messages);
        }
    }
}
