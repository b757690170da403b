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
        [Fact]
        public void EveryFormIsCreatedAndLoaded()
        {
            // As at the start of the program, the main window opens only while the trial runs.
            Assert.False(Context.License.IsTrialExpired);
            SyncPoint syncPoint = LibraryJobsTests.Register(LibraryJobsTests.NewFolder(), LibraryJobsTests.NewFolder());
            Backup backup = LibraryJobsTests.CreateBackup(syncPoint, LibraryJobsTests.NewFolder(), false);
            UsbDrive drive = new UsbDrive(new System.IO.DriveInfo(LibraryJobsTests.DriveLetter));
            List<string> loaded = new List<string>();
            Exception error = null;

            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (sender, e) => error = e.Exception;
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

            Assert.True(ui.Join(60000), "a form waits for input; loaded: " + string.Join(", ", loaded));
            Assert.Null(error);
            Assert.True(loaded.Count == 11, "loaded: " + string.Join(", ", loaded));
        }
    }
}
