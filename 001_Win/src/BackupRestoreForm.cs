/*
 * Restores a stored backup from a flash drive the user picks, copying from the drive folder back
 * to the backup's computer path. On load the form looks up the backup by id and lists the
 * available drives, and it closes at once if either is missing. The Restore button runs the
 * restore on a worker thread that pauses synchronization, calls BackupLogic.Restore and marshals
 * progress updates onto the UI thread. The worker and the closing handler share
 * _isRestoringInProgress and _restoreThread, so closing mid-restore can abort the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Business;
using Common;
using Data;

namespace Win
{
    public class BackupRestoreForm : XtraForm
    {
        /// <summary>
        /// Filled once on load; the load handler guarantees at least one entry, which
        /// ddlUsbDrivesFill needs because it selects index 0.
        /// </summary>
        private UsbDriveCollection _usbDrives;
        /// <summary>
        /// Set only by the drive selection handler; the worker combines its DriveLetter with the
        /// backup's source path to get the folder to restore from.
        /// </summary>
        private UsbDrive _selectedUsbDrive;
        private Guid _backupId;
        private Backup _backup;
        /// <summary>
        /// Written on the worker thread and read on the UI thread by the closing handler to decide
        /// whether to ask about aborting.
        /// </summary>
        private bool _isRestoringInProgress;
        /// <summary>
        /// Kept so AbortRestoreThread can abort a running restore when the form closes.
        /// </summary>
        private Thread _restoreThread;

        #region GUI Members

        //Gui
        private IContainer components = null;
        private ComboBoxEdit ddlUsbDrives;
        private LabelControl lblUsbDrivesCaption;
        private TextEdit txtBackupTargetPath;
        private LabelControl lblBackupTargetPath;
        private TextEdit txtBackupSourcePath;
        private LabelControl lblBackupSourcePath;
        private LabelControl lblUsbDriveDescription;
        private TextEdit txtDescription;
        private SimpleButton btnRestore;
        private SimpleButton btnCancel;
        private TextEdit txtCreatedDate;
        private LabelControl lblCreatedDate;
        private ProgressBarControl pbUnzip;
        private LabelControl lblUnzipCaption;
        private LabelControl lblProgressInfo;

        #endregion

        /// <summary>
        /// Only the id is stored here; the backup itself is looked up when the form loads.
        /// </summary>
        public BackupRestoreForm(Guid backupId)
        {
            InitializeComponent();

            _backupId = backupId;
        }

        private void BackupRestoreForm_Load(object sender, EventArgs e)
        {
            // A missing backup closes the form before any drive scan, so later handlers can rely
            // on _backup being set.
            _backup = BackupLogic.GetById(_backupId);
            if (_backup == null)
            {
                MessageBox.Show("Backup was not found.", Config.ApplicationName);
                this.Close();
                return;
            }

            _usbDrives = UsbDriveLogic.GetAvailableDisks();
            if (_usbDrives.Count < 1)
            {
                MessageBox.Show("Flash Drives was not found.", Config.ApplicationName);
                this.Close();
                return;
            }

            // The drive selection handler reads _backup.SourcePath, so the backup must be loaded
            // before the list is filled.
            ddlUsbDrivesFill();
            InitGuiValues();
        }

        /// <summary>
        /// Raised from the worker thread; the method re-enters itself through a blocking Invoke so
        /// that every control update happens on the UI thread.
        /// </summary>
        private void backupLogic_FileUnzippedEvent(ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => backupLogic_FileUnzippedEvent(e)));
                return;
            }

            // The total can differ between events, so the maximum is reset whenever it changes.
            if (pbUnzip.Properties.Maximum != e.TotalFiles)
            {
                pbUnzip.Properties.Maximum = e.TotalFiles;
            }

            // Labels are refreshed only when the processed count moves, not on every event.
            if (pbUnzip.Position != e.ProcessedFiles)
            {
                pbUnzip.Position = e.ProcessedFiles;
                

                TimeSpan passedTime = DateTime.Now.Subtract(e.StartedTime);

                if (e.ProcessedFiles != 0)
                {
                    // Remaining time is (total / processed − 1) × elapsed. For example, 10 of 40
                    // files after 30 s gives (4 − 1) × 30 = 90 s. The zero check avoids dividing
                    // by zero on the first event.
                    TimeSpan remaningTime = new TimeSpan((long)(((float)e.TotalFiles / e.ProcessedFiles - 1) * passedTime.Ticks));
                    lblProgressInfo.Text = String.Format("{0} files of {1}, remaning time is {2}, {3}", e.ProcessedFiles, e.TotalFiles, TimeSpanHelper.ToString(remaningTime), e.FileName);
                }
                // Integer division truncates the percentage, so 1 of 3 files shows 33%.
                lblUnzipCaption.Text = String.Format("Restore progress ({0}%):", 100 * e.ProcessedFiles / e.TotalFiles);
            }
        }

        /// <summary>
        /// Each click starts a new below-normal-priority thread. The Restore button is disabled
        /// only once that thread runs EnableDisableButtons.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            ThreadStart restoreStart = new ThreadStart(Restore_Threaded);
            _restoreThread = new Thread(restoreStart);
            _restoreThread.Priority = ThreadPriority.BelowNormal;
            _restoreThread.Start();
        }

        private void Restore_Threaded()
        {
            _isRestoringInProgress = true;
            EnableDisableButtons(_isRestoringInProgress);
            
            // The status is read before pausing so that the finally block knows the state the
            // synchronization was in before the restore.
            SynchronizationStatus status = SynchronizationLogic.GetSynchronizationStatus(_backup.SyncPointId);
            try
            {

                if (status != SynchronizationStatus.Killed)
                {
                    SynchronizationLogic.Pause(_backup.SyncPointId);
                }

            
                BackupLogic backupLogic = new BackupLogic();
                // The progress handler is attached to this BackupLogic instance only and lives as
                // long as that instance.
                backupLogic.FileUnzippedEvent += new BackupLogic.FileUnzippedEventHandler(backupLogic_FileUnzippedEvent);


                List<Event> errors;
                // The restore reads from the drive letter combined with the backup's source path,
                // writes to the backup's target path, and returns any per-file problems in errors.
                backupLogic.Restore(_backupId, _backup.TargetPath, System.IO.Path.Combine(_selectedUsbDrive.DriveLetter, _backup.SourcePath), out errors);

                if (errors.Count > 0)
                {
                    string message = "Errors occured while restoring files.";
                    NotifierLogic.Notify(ToolTipIcon.Error, "Error", message);

                    // The event list form is created on the worker thread but shown through Invoke
                    // on the UI thread.
                    EventListForm evListForm = new EventListForm(errors, message);
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)(() => Controller.ShowForm(evListForm)));
                    }
                    else
                    {
                        Controller.ShowForm(evListForm);
                    }
                }
                else
                {
                    string message = "Restored successfully.";
                    NotifierLogic.Notify(ToolTipIcon.Info, "Info", message);
                    MessageBox.Show(message, Config.ApplicationName);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exc)
            {
                CLogger.WriteLog(ELogLevel.ERROR, exc.ToString());
                MessageBox.Show(exc.Message, "Error");
            }
            finally
            {
                // This also runs when the thread is aborted, so synchronization is resumed even if
                // the user aborts the restore. A synchronization that the user had paused stays
                // paused.
                if (status != SynchronizationStatus.Killed && status != SynchronizationStatus.Paused)
                {
                    SynchronizationLogic.Resume(_backup.SyncPointId);
                }
            }



            // This point is reached only after a normal finish or a handled exception. After an
            // abort, ThreadAbortException is raised again at the end of its catch block, so the
            // flag reset and the close are skipped.
            _isRestoringInProgress = false;
            
            if (this.InvokeRequired)
            {
                // The flag is cleared before this call, so the closing handler lets the form close
                // without asking.
                this.Invoke((MethodInvoker)(() => this.Close()));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Replaces the list contents with the drives found on load and selects the first one.
        /// </summary>
        private void ddlUsbDrivesFill()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ddlUsbDrivesFill()));
                return;
            }

            ddlUsbDrives.Properties.Items.Clear();
            foreach (UsbDrive drive in _usbDrives)
            {
                ddlUsbDrives.Properties.Items.Add(drive);
            }

            ddlUsbDrives.SelectedItem = _usbDrives[0];
        }

        private void InitGuiValues()
        {
            txtDescription.Text = _backup.Description;
            txtBackupTargetPath.Text = _backup.TargetPath;
            txtCreatedDate.Text = _backup.CreatedDate;
        }

        /// <summary>
        /// Keeps the selected drive and the displayed source folder in step with the combo box.
        /// </summary>
        private void ddlUsbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedUsbDrive = (UsbDrive)ddlUsbDrives.SelectedItem;
            txtBackupSourcePath.Text = System.IO.Path.Combine(_selectedUsbDrive.DriveLetter, _backup.SourcePath);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Aborting raises ThreadAbortException inside the worker, so its finally block still runs.
        /// A failure to abort is only logged.
        /// </summary>
        private void AbortRestoreThread()
        {
            if (_restoreThread != null && _restoreThread.IsAlive)
            {
                try
                {
                    _restoreThread.Abort();
                }
                catch (Exception exc)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, String.Format("Error occurs while stopping restoring thread. Details :\r\n{0}", exc.ToString()));
                }                
            }
        }

        /// <summary>
        /// Marshalled to the UI thread because the worker calls it. The progress text is visible
        /// only while a restore runs.
        /// </summary>
        private void EnableDisableButtons(bool isRestoringInProgress)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => EnableDisableButtons(isRestoringInProgress)));
                return;
            }

            btnRestore.Enabled = !isRestoringInProgress;
            lblProgressInfo.Visible = isRestoringInProgress;
        }


        /// <summary>
        /// If the user closes during a restore, Yes aborts the worker and lets the form close, and
        /// No cancels the close. For any other close reason, a running restore is aborted without
        /// asking.
        /// </summary>
        private void BackupRestoreForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (_isRestoringInProgress)
                {
                    if (MessageBox.Show("Restoring is still in progress. Are you sure you want to Abort restoring?", Config.ApplicationName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        AbortRestoreThread();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                if (_isRestoringInProgress)
                {
                    AbortRestoreThread();
                }
            }
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the read-only detail fields, progress bar, hidden progress label and buttons,
        /// and wires the Load, FormClosing, click and drive selection handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreForm));
            this.ddlUsbDrives = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUsbDrivesCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtBackupTargetPath = new DevExpress.XtraEditors.TextEdit();
            this.lblBackupTargetPath = new DevExpress.XtraEditors.LabelControl();
            this.txtBackupSourcePath = new DevExpress.XtraEditors.TextEdit();
            this.lblBackupSourcePath = new DevExpress.XtraEditors.LabelControl();
            this.lblUsbDriveDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreatedDate = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedDate = new DevExpress.XtraEditors.LabelControl();
            this.pbUnzip = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblUnzipCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblProgressInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUsbDrives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupTargetPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupSourcePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnzip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlUsbDrives
            // 
            this.ddlUsbDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlUsbDrives.Location = new System.Drawing.Point(155, 12);
            this.ddlUsbDrives.Name = "ddlUsbDrives";
            this.ddlUsbDrives.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlUsbDrives.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlUsbDrives.Size = new System.Drawing.Size(479, 20);
            this.ddlUsbDrives.TabIndex = 1;
            this.ddlUsbDrives.SelectedIndexChanged += new System.EventHandler(this.ddlUsbDrives_SelectedIndexChanged);
            // 
            // lblUsbDrivesCaption
            // 
            this.lblUsbDrivesCaption.AccessibleDescription = "";
            this.lblUsbDrivesCaption.Location = new System.Drawing.Point(13, 15);
            this.lblUsbDrivesCaption.Name = "lblUsbDrivesCaption";
            this.lblUsbDrivesCaption.Size = new System.Drawing.Size(109, 13);
            this.lblUsbDrivesCaption.TabIndex = 0;
            this.lblUsbDrivesCaption.Text = "Detected Flash Drives:";
            // 
            // txtBackupTargetPath
            // 
            this.txtBackupTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupTargetPath.Location = new System.Drawing.Point(155, 90);
            this.txtBackupTargetPath.Name = "txtBackupTargetPath";
            this.txtBackupTargetPath.Properties.ReadOnly = true;
            this.txtBackupTargetPath.Size = new System.Drawing.Size(479, 20);
            this.txtBackupTargetPath.TabIndex = 7;
            // 
            // lblBackupTargetPath
            // 
            this.lblBackupTargetPath.Location = new System.Drawing.Point(13, 93);
            this.lblBackupTargetPath.Name = "lblBackupTargetPath";
            this.lblBackupTargetPath.Size = new System.Drawing.Size(107, 13);
            this.lblBackupTargetPath.TabIndex = 6;
            this.lblBackupTargetPath.Text = "Computer Backup File:";
            // 
            // txtBackupSourcePath
            // 
            this.txtBackupSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupSourcePath.Location = new System.Drawing.Point(155, 64);
            this.txtBackupSourcePath.Name = "txtBackupSourcePath";
            this.txtBackupSourcePath.Properties.ReadOnly = true;
            this.txtBackupSourcePath.Size = new System.Drawing.Size(479, 20);
            this.txtBackupSourcePath.TabIndex = 5;
            // 
            // lblBackupSourcePath
            // 
            this.lblBackupSourcePath.Location = new System.Drawing.Point(13, 67);
            this.lblBackupSourcePath.Name = "lblBackupSourcePath";
            this.lblBackupSourcePath.Size = new System.Drawing.Size(93, 13);
            this.lblBackupSourcePath.TabIndex = 4;
            this.lblBackupSourcePath.Text = "Flash Drive Folder: ";
            // 
            // lblUsbDriveDescription
            // 
            this.lblUsbDriveDescription.AccessibleDescription = "";
            this.lblUsbDriveDescription.Location = new System.Drawing.Point(13, 41);
            this.lblUsbDriveDescription.Name = "lblUsbDriveDescription";
            this.lblUsbDriveDescription.Size = new System.Drawing.Size(57, 13);
            this.lblUsbDriveDescription.TabIndex = 2;
            this.lblUsbDriveDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(155, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(479, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestore.Location = new System.Drawing.Point(372, 203);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(128, 23);
            this.btnRestore.TabIndex = 13;
            this.btnRestore.Tag = "";
            this.btnRestore.Text = "Restore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(506, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCreatedDate
            // 
            this.txtCreatedDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreatedDate.Location = new System.Drawing.Point(155, 116);
            this.txtCreatedDate.Name = "txtCreatedDate";
            this.txtCreatedDate.Properties.ReadOnly = true;
            this.txtCreatedDate.Size = new System.Drawing.Size(479, 20);
            this.txtCreatedDate.TabIndex = 9;
            // 
            // lblCreatedDate
            // 
            this.lblCreatedDate.Location = new System.Drawing.Point(13, 119);
            this.lblCreatedDate.Name = "lblCreatedDate";
            this.lblCreatedDate.Size = new System.Drawing.Size(60, 13);
            this.lblCreatedDate.TabIndex = 8;
            this.lblCreatedDate.Text = "Created On:";
            // 
            // pbUnzip
            // 
            this.pbUnzip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUnzip.Location = new System.Drawing.Point(155, 142);
            this.pbUnzip.Name = "pbUnzip";
            this.pbUnzip.Size = new System.Drawing.Size(479, 18);
            this.pbUnzip.TabIndex = 11;
            // 
            // lblUnzipCaption
            // 
            this.lblUnzipCaption.Location = new System.Drawing.Point(13, 142);
            this.lblUnzipCaption.Name = "lblUnzipCaption";
            this.lblUnzipCaption.Size = new System.Drawing.Size(87, 13);
            this.lblUnzipCaption.TabIndex = 10;
            this.lblUnzipCaption.Text = "Restore progress:";
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.Location = new System.Drawing.Point(155, 166);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new System.Drawing.Size(65, 13);
            this.lblProgressInfo.TabIndex = 12;
            this.lblProgressInfo.Text = "Progress Info";
            this.lblProgressInfo.Visible = false;
            // 
            // BackupRestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 238);
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.lblUnzipCaption);
            this.Controls.Add(this.pbUnzip);
            this.Controls.Add(this.txtCreatedDate);
            this.Controls.Add(this.lblCreatedDate);
            this.Controls.Add(this.txtBackupTargetPath);
            this.Controls.Add(this.lblBackupTargetPath);
            this.Controls.Add(this.txtBackupSourcePath);
            this.Controls.Add(this.lblBackupSourcePath);
            this.Controls.Add(this.lblUsbDriveDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ddlUsbDrives);
            this.Controls.Add(this.lblUsbDrivesCaption);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(662, 276);
            this.Name = "BackupRestoreForm";
            this.Text = "Restore from Backup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupRestoreForm_FormClosing);
            this.Load += new System.EventHandler(this.BackupRestoreForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ddlUsbDrives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupTargetPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupSourcePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnzip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
    }
}
