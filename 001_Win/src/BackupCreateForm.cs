/*
 * Backs up a flash drive folder, built from the drive letter and the sync point's source path,
 * into a file on the computer. On load the form fills its controls from the sync point and
 * suggests a target on the first ready fixed drive. The Backup button saves the reminder interval
 * and then starts a worker thread. That thread validates the input on the UI thread, runs
 * BackupLogic.Create and reports errors or success, and BackupLogic's progress events are
 * marshalled back to the UI thread. The worker and FormClosing share _isBackupingInProgress, so
 * closing the form during a backup aborts the thread, after asking first if the user closed it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Data;
using DevExpress.XtraEditors;
using System.Threading;
using Business;
using Common;

namespace Win
{
    public partial class BackupCreateForm : XtraForm
    {
        private UsbDrive _usbDrive;
        private SyncPoint _syncPoint;
        /// <summary>
        /// Written by the worker thread and read by FormClosing on the UI thread to decide whether
        /// closing must abort a running backup.
        /// </summary>
        private bool _isBackupingInProgress;
        private bool _overwriteBackup;
        /// <summary>
        /// Kept so AbortBackupThread can reach the worker; it is replaced each time Backup is
        /// clicked.
        /// </summary>
        private Thread _backupThread;

        public BackupCreateForm(UsbDrive usbDrive, SyncPoint syncPoint, bool overwriteBackup)
        {
            InitializeComponent();
            _usbDrive = usbDrive;
            _syncPoint = syncPoint;
            // Passed unchanged to BackupLogic.Create.
            _overwriteBackup = overwriteBackup;
        }

        private void BackupCreateForm_Load(object sender, EventArgs e)
        {
            InitGuiValues();
        }

        /// <summary>
        /// Raised on the worker thread, so it calls itself again on the UI thread through the
        /// synchronous Invoke, which blocks the worker until the controls are updated. Remaining
        /// time is extrapolated linearly: with 50 of 200 files done after 30 s, (200 / 50 - 1) × 30
        /// s = 90 s remain.
        /// </summary>
        private void backupLogic_FileZipSavedEvent(ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { backupLogic_FileZipSavedEvent(e); }));
            }
            else
            {
                // Maximum is resynced on every event because each event carries its own total.
                if (pbZip.Properties.Maximum != e.TotalFiles)
                {
                    pbZip.Properties.Maximum = e.TotalFiles;
                }

                // Unchanged positions are skipped, so repeated events with the same count cost no
                // label updates.
                if (pbZip.Position != e.ProcessedFiles)
                {
                    pbZip.Position = e.ProcessedFiles;
                    TimeSpan timeSpent = DateTime.Now.Subtract(e.StartedTime);
                    // With zero files processed the remaining-time ratio cannot be formed, so only
                    // the caption is refreshed.
                    if (e.ProcessedFiles != 0)
                    {
                        TimeSpan timeRemaning = new TimeSpan((long)(((float)e.TotalFiles / e.ProcessedFiles - 1) * timeSpent.Ticks));

                        lblProgressInfo.Text = string.Format(
                            "{0} files of {1}, remaning time is {2}, {3}",
                            e.ProcessedFiles,
                            e.TotalFiles,
                            TimeSpanHelper.ToString(timeRemaning),
                            e.FileName);
                    }
                    // Integer percentage, e.g. 50 of 200 files gives 100 × 50 / 200 = 25%.
                    lblZipCaption.Text = string.Format("Saving files ({0}%):", 100 * e.ProcessedFiles / e.TotalFiles);
                }
            }
        }

        /// <summary>
        /// Same logic as the saved handler for the adding phase; only the caption text differs, and
        /// both use BackupLogic's FileZipSavedEventHandler delegate type.
        /// </summary>
        private void backupLogic_FileZipAddedEvent(ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { backupLogic_FileZipAddedEvent(e); }));
            }
            else
            {
                if (pbZip.Properties.Maximum != e.TotalFiles)
                {
                    pbZip.Properties.Maximum = e.TotalFiles;
                }

                if (pbZip.Position != e.ProcessedFiles)
                {
                    pbZip.Position = e.ProcessedFiles;
                    TimeSpan timeSpent = DateTime.Now.Subtract(e.StartedTime);
                    if (e.ProcessedFiles != 0)
                    {
                        TimeSpan timeRemaning = new TimeSpan((long)(((float)e.TotalFiles / e.ProcessedFiles - 1) * timeSpent.Ticks));
                        lblProgressInfo.Text = string.Format(
                            "{0} files of {1}, remaning time is {2}, {3}",
                            e.ProcessedFiles,
                            e.TotalFiles,
                            TimeSpanHelper.ToString(timeRemaning),
                            e.FileName);
                    }
                    lblZipCaption.Text = string.Format("Adding files to backup ({0}%):", 100 * e.ProcessedFiles / e.TotalFiles);
                }
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            int days;
            // A blank or non-numeric value leaves days at 0, which the form's label describes as
            // disabling the reminder. It is stored before the thread starts, so it is saved even
            // if validation later fails.
            int.TryParse(txtSuggestToBackupEveryNDays.Text, out days);
            SyncPointLogic.UpdateSuggestToBackupEveryNDaysById(_syncPoint.Id, days);

            ThreadStart threadStart = new ThreadStart(Backup_Threaded);
            _backupThread = new Thread(threadStart);
            // Below-normal priority keeps the UI responsive while files are compressed.
            _backupThread.Priority = ThreadPriority.BelowNormal;
            _backupThread.Start();
        }

        private void Backup_Threaded()
        {
            // The flag is set before validation, so a close during the validation message box is
            // treated as closing a running backup.
            _isBackupingInProgress = true;
            EnableDisableButtons(_isBackupingInProgress);

            #region Create Backup

            try
            {
                try
                {
                    // Valid reads the controls and shows its message, so it runs on the UI thread.
                    if (!(bool)this.Invoke(new Func<bool>(Valid)))
                    {
                        // The return skips the Close call below, so the form stays open; its
                        // buttons are enabled again for the user to correct the input and retry.
                        EnableDisableButtons(false);
                        return;
                    }

                    // A new BackupLogic is created on each run, and the handlers are attached
                    // before Create so that progress from the first file is shown.
                    BackupLogic backupLogic = new BackupLogic();
                    backupLogic.FileZipSavedEvent += new BackupLogic.FileZipSavedEventHandler(backupLogic_FileZipSavedEvent);
                    backupLogic.FileZipAddedEvent += new BackupLogic.FileZipSavedEventHandler(backupLogic_FileZipAddedEvent);
                    List<Event> events;
                    string backupTargetPath = null, description = null;
                    // Control values are read through Invoke because the controls belong to the UI
                    // thread.
                    this.Invoke(new MethodInvoker(() => { backupTargetPath = txtBackupTargetPath.Text; description = txtDescription.Text; }));
                    // Problems with individual files are returned in events rather than thrown, so
                    // a non-empty list means the backup finished with errors.
                    backupLogic.Create(_syncPoint, _usbDrive.DriveLetter, backupTargetPath, description, _overwriteBackup, out events);
                    if (events.Count > 0)
                    {
                        string msg = "Errors occured while backuping files.";
                        NotifierLogic.Notify(ToolTipIcon.Error, "Error", msg);
                        EventListForm frm = new EventListForm(events, msg);
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() => { Controller.ShowForm(frm); }));
                        }
                        else
                        {
                            Controller.ShowForm(frm);
                        }
                    }
                    else
                    {
                        string msg = "Backup successfully created.";
                        NotifierLogic.Notify(ToolTipIcon.Info, "Info", msg);
                        // The message box is shown from the worker, which waits here until it is
                        // dismissed; the flag is still true meanwhile, so closing the form now
                        // asks whether to abort.
                        MessageBox.Show(msg, Config.ApplicationName);
                    }
                }
                catch (ThreadAbortException){}
                catch (Exception exc)
                {
                    // Unexpected failures are logged in full and shown briefly, after which the
                    // form still closes below.
                    CLogger.WriteLog(ELogLevel.ERROR, exc.ToString());
                    MessageBox.Show(exc.Message, "Error");
                }
            }
            finally
            {
                // Cleared on every exit path, including the validation-failure return and a thread
                // abort, so a later close does not prompt again.
                _isBackupingInProgress = false;
            }

            #endregion

            // Reached after success, reported errors or a caught exception, but not after failed
            // validation, which returned earlier.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.Close(); }));
            }
            else
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitGuiValues()
        {
            txtDescription.Text = _syncPoint.Description;
            // For example, drive letter "E:\" with source path "Docs" gives "E:\Docs".
            txtBackupSourcePath.Text = System.IO.Path.Combine(_usbDrive.DriveLetter, _syncPoint.SourcePath);
            txtSuggestToBackupEveryNDays.Text = _syncPoint.SuggestToBackupEveryNDays.ToString();

            #region Backup target path

            // The first ready fixed drive in GetDrives order is used; if none exists, the target
            // stays empty and Valid reports it as required.
            DriveInfo[] driveInfos = DriveInfo.GetDrives();
            // suggest first fixed drive
            foreach (DriveInfo driveInfo in driveInfos)
            {
                if (driveInfo.IsReady && driveInfo.DriveType == DriveType.Fixed)
                {
                    // Config.BackupTargetPath is formatted with the sync point id and the current
                    // time, so each suggestion gets a new file name.
                    txtBackupTargetPath.Text = System.IO.Path.Combine(driveInfo.Name, string.Format(Config.BackupTargetPath, _syncPoint.Id, DateTime.Now.ToString(Config.BackupTargetPath_DateTimeFormat)));
                    break;
                }
            }

            #endregion
        }

        private void btnSelectBackupTargetPath_Click(object sender, EventArgs e)
        {
            // The current target text seeds the dialog's starting folder.
            if (!string.IsNullOrEmpty(txtBackupTargetPath.Text))
            {
                fbdBackupTargetPath.SelectedPath = txtBackupTargetPath.Text;
            }
            if (fbdBackupTargetPath.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder gets a freshly time-stamped file name, not the previous one.
                txtBackupTargetPath.Text = System.IO.Path.Combine(fbdBackupTargetPath.SelectedPath, string.Format(Config.BackupTargetPath, _syncPoint.Id, DateTime.Now.ToString(Config.BackupTargetPath_DateTimeFormat)));
            }
        }

        /// <summary>
        /// Runs on the UI thread. It collects every failed check, shows them all in one message,
        /// and returns true only when none failed.
        /// </summary>
        private bool Valid()
        {
            string errors = "";
            #region Valid Usb Drive
            // Only the root of the source path is checked, e.g. "E:\" for "E:\Docs".
            DriveInfo driveInfo = new DriveInfo(System.IO.Path.GetPathRoot(txtBackupSourcePath.Text));
            if (!driveInfo.IsReady)
            {
                errors += "Flash Drive is not ready.\r\n";
            }

            if (string.IsNullOrEmpty(txtBackupTargetPath.Text))
            {
                errors += "Computer Backup File is required field.\r\n";
            }

            // A plain prefix test: with source "E:\Docs", the target "E:\Docs\b.zip" is rejected.
            if (txtBackupTargetPath.Text.StartsWith(txtBackupSourcePath.Text))
            {
                errors += "Computer Backup File could not be located in Flash Drive Folder.\r\n";
            }

            // The target directory and all its subdirectories are searched for *.syncid files.
            if (Directory.Exists(Path.GetDirectoryName(txtBackupTargetPath.Text))
                && Directory.GetFiles(Path.GetDirectoryName(txtBackupTargetPath.Text), "*.syncid", SearchOption.AllDirectories).Length > 0)
            {
                errors += "Computer Backup Folder is already used as a part of Sync Relationship. Please select another file path.\r\n";
            }

            // The trailing line break left by the last message is trimmed before the emptiness
            // test.
            errors = errors.Trim(new char[] { '\n', '\r' });
            if (!string.IsNullOrEmpty(errors))
            {
                MessageBox.Show(errors, Config.ApplicationName);
            }
            #endregion

            return (string.IsNullOrEmpty(errors));
        }

        /// <summary>
        /// Abort raises ThreadAbortException in the worker, which the worker's empty catch absorbs;
        /// its finally block still clears the in-progress flag.
        /// </summary>
        private void AbortBackupThread()
        {
            if (_backupThread != null && _backupThread.IsAlive)
            {
                try
                {
                    _backupThread.Abort();
                }
                catch (Exception exc)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error occurs while stopping backuping thread. Details :\r\n{0}", exc.ToString()));
                }
            }
        }

        /// <summary>
        /// Only the Backup button is toggled; Cancel stays enabled so a running backup can still be
        /// closed and aborted.
        /// </summary>
        private void EnableDisableButtons(bool isBackupingInProgress)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { EnableDisableButtons(isBackupingInProgress); }));
            }
            else
            {
                btnBackup.Enabled = !isBackupingInProgress;
                lblProgressInfo.Visible = isBackupingInProgress;
            }
        }

        /// <summary>
        /// If the user closes the form during a backup, they are asked to confirm: Yes aborts the
        /// worker and lets the form close, No cancels the close. For any other close reason, such
        /// as the worker's own Close or an application exit, a running backup is aborted without
        /// asking.
        /// </summary>
        private void BackupCreateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // backuping in progress
                if (_isBackupingInProgress)
                {
                    if (MessageBox.Show("Backuping is still in progress. Are you sure you want to Abort backuping?",
                        Config.ApplicationName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        AbortBackupThread();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                if (_isBackupingInProgress)
                {
                    AbortBackupThread();
                }
            }
        }
    }
}
