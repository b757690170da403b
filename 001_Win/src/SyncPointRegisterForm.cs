/*
 * Registers a sync relationship between a folder on a removable drive and a folder on a computer
 * drive. Load reads the available drives and closes the dialog if there are none. Otherwise it
 * fills the drive list, preselecting the drive passed to the constructor, and prefills the fields
 * from saved options. Register validates the input and calls SyncPointLogic.Register. If that call
 * reports events, they are shown in an event list; otherwise synchronization starts. Either way
 * the option is saved, the main grid is refreshed, the dialog closes, and a backup form can
 * follow.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Data;
using Common;
using Business;

#endregion

namespace Win
{
    public partial class SyncPointRegisterForm : DevExpress.XtraEditors.XtraForm
    {
        #region Fields
        /// <summary>
        /// This is a snapshot taken on Load, and the combo items and the default selection come
        /// from it.
        /// </summary>
        UsbDriveCollection _usbDrives;
        /// <summary>
        /// It is matched against _usbDrives by drive letter. When it is null, the first detected
        /// drive is selected.
        /// </summary>
        UsbDrive _selectedUsbDrive;
        #endregion

        #region Constructors
        public SyncPointRegisterForm(UsbDrive selectedUsbDrive)
        {
            InitializeComponent();
            _selectedUsbDrive = selectedUsbDrive;
        }
        #endregion

        #region Methods
        #region  Forms
        private void RegisterSyncPointForm_Load(object sender, EventArgs e)
        {
            _usbDrives = UsbDriveLogic.GetAvailableDisks();
            // When no drives are found, the dialog closes before the combo is filled, so
            // _usbDrives[0] below always has an element.
            if (_usbDrives.Count < 1)
            {
                MessageBox.Show("Flash drives was not found.", Config.ApplicationName);
                Close();
                return;
            }
            ddlUsbDrivesFill();

            InitGuiValues();
        }
        #endregion

        #region Buttons
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Valid())
                {
                    return;
                }

                // The combo's text editor is disabled, so the selection can only be one of the
                // listed UsbDrive objects.
                UsbDrive usbDrive = (UsbDrive)ddlUsbDrives.SelectedItem;

                List<Data.Event> events;
                string message;
                // The timeout box mask allows one to four digits, which keeps the value within 0
                // to 9999. A parse failure ends in the catch below.
                SyncPoint syncPoint = SyncPointLogic.Register(txtSyncSourcePath.Text, txtSyncTargetPath.Text, txtDescription.Text, int.Parse(txtSyncPointSleepTimeout.Text), usbDrive, out events);
                // Any returned event counts as a failed registration, and in that case
                // synchronization is not started.
                if (events.Count > 0)
                {
                    message = "Errors occured while registering Sync Relationship.";
                    EventListForm eventListForm = new EventListForm(events, message);
                    NotifierLogic.Notify(ToolTipIcon.Error, "Error", message);
                    // The event list form is shown on the UI thread when this runs off it.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            Controller.ShowForm(eventListForm);
                        });
                    }
                    else
                    {
                        Controller.ShowForm(eventListForm);
                    }
                }
                else
                {
                    SynchronizationLogic.Start(syncPoint, usbDrive.DriveLetter, false);
                    message = "Sync Relationship successfully registered.";
                    
                    NotifierLogic.Notify(ToolTipIcon.Info, "Info", message);
                    MessageBox.Show(message, Config.ApplicationName);
                }

                // The auto-register choice is saved whether or not registration reported errors.
                Options.Instance.IsAutoRegister = ceShowRegisterForm.Checked;
                Options.Instance.Save();

                // The main window's grid is refreshed so that the new relationship appears.
                // GetMainForm creates the main form if none is cached.
                Controller.GetMainForm().gridSyncPointFill();
                // The dialog closes before the backup window opens; usbDrive and syncPoint stay
                // usable as locals. A registration that reported errors gets no backup.
                Close();

                if (ceCreateBackup.Checked && events.Count == 0)
                {
                    Controller.ShowForm(new BackupCreateForm(usbDrive, syncPoint, false));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Actions
        #region Controls
        private void InitGuiValues()
        {
            ceShowRegisterForm.Checked = Options.Instance.IsAutoRegister;
            txtSyncPointSleepTimeout.Text = Options.Instance.SyncPointSleepTimeout.ToString();

            // The default computer folder is Config.SyncTargetPath under the first ready fixed
            // drive in GetDrives order. For example, with C:\ this gives C:\ combined with that
            // folder. If no such drive exists, the field stays empty.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && drive.DriveType == DriveType.Fixed)
                {
                    txtSyncTargetPath.Text = Path.Combine(drive.Name, Config.SyncTargetPath);
                    break;
                }
            }
        }
        #endregion
        #endregion

        #region DropDownLists
        private void ddlUsbDrivesFill()
        {
            // When called from another thread, the method re-enters itself on the UI thread and
            // returns.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ddlUsbDrivesFill();
                });
                return;
            }

            ddlUsbDrives.Properties.Items.Clear();
            foreach (UsbDrive drive in _usbDrives)
            {
                ddlUsbDrives.Properties.Items.Add(drive);
            }

            if (_selectedUsbDrive != null)
            {
                // Find returns null when the requested drive is no longer listed, and the combo is
                // then left without a selection.
                ddlUsbDrives.SelectedItem = _usbDrives.Find(r => r.DriveLetter == _selectedUsbDrive.DriveLetter);
            }
            else
            {
                ddlUsbDrives.SelectedItem = _usbDrives[0];
            }
        }
        #endregion

        #region TreeViews
        #endregion

        #region Paths
        private void btnSelectSyncPath_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSyncSourcePath.Text))
            {
                fbdSyncSourcePath.SelectedPath = txtSyncSourcePath.Text;
            }
            if (fbdSyncSourcePath.ShowDialog() == DialogResult.OK)
            {
                txtSyncSourcePath.Text = fbdSyncSourcePath.SelectedPath;
            }
        }

        private void btnSelectSyncTargetPath_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSyncTargetPath.Text))
            {
                fbdSyncTargetPath.SelectedPath = txtSyncTargetPath.Text;
            }
            if (fbdSyncTargetPath.ShowDialog() == DialogResult.OK)
            {
                // Unlike the source picker, the chosen folder gets Config.SyncTargetPath appended.
                // Reopening the picker therefore starts from the appended path.
                txtSyncTargetPath.Text = Path.Combine(fbdSyncTargetPath.SelectedPath, Config.SyncTargetPath);
            }
        }
        #endregion

        #region Validates
        private bool Valid()
        {
            // Messages are collected so that every problem is reported in one message box.
            string errorMessage = "";
            if (string.IsNullOrEmpty(txtSyncSourcePath.Text))
            {
                errorMessage += "Flash Drive Sync Folder is required field.\r\n";
            }
            else
            {
                // The root of the source text must be a ready removable drive. Both checks run, so
                // both messages can appear together.
                DriveInfo driveInfo = new DriveInfo(Path.GetPathRoot(txtSyncSourcePath.Text));
                if (!driveInfo.IsReady)
                {
                    errorMessage += "Flash drive is not ready.\r\n";
                }
                if (driveInfo.DriveType != DriveType.Removable)
                {
                    errorMessage += "Flash Drive Sync Folder should be a directory on Flash drive.\r\n";
                }
            }

            if (string.IsNullOrEmpty(txtSyncTargetPath.Text))
            {
                errorMessage += "Computer Sync Folder is required field.\r\n";
            }

            // This is a plain string prefix test. With source E:\, any target starting with E:\ is
            // rejected. With an empty source, every target matches.
            if (txtSyncTargetPath.Text.StartsWith(txtSyncSourcePath.Text))
            {
                errorMessage += "Computer Sync Folder could not be a subfolder of Flash Drive Folder.\r\n";
            }

            // A *.syncid file anywhere under the target marks the folder as used by another
            // relationship.
            if (Directory.Exists(txtSyncTargetPath.Text))
            {
                if (Directory.GetFiles(txtSyncTargetPath.Text, "*.syncid", SearchOption.AllDirectories).Length > 0)
                {
                    errorMessage += "This Computer Sync Folder is already being used by an existing Sync Relationship. Please select another directory.\r\n";
                }
            }

            // The trailing CR/LF of the last message is removed before the emptiness test decides
            // the result.
            errorMessage = errorMessage.Trim('\n', '\r');
            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(errorMessage, Config.ApplicationName);
            }
            return string.IsNullOrEmpty(errorMessage);
        }
        #endregion

        #region Events
        private void ddlUsbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            UsbDrive usbDrive = ddlUsbDrives.SelectedItem as UsbDrive;
            if (usbDrive != null)
            {
                // Changing the drive resets the source path to that drive's DriveLetter text,
                // which discards any folder picked earlier.
                txtSyncSourcePath.Text = usbDrive.DriveLetter;
            }
        }
        #endregion            
        #endregion
    }
}
