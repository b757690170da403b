/*
 * Main window of a tray application. It lists the attached USB drives and, for the drive picked in
 * the list box, the sync points stored for that drive, shown in a grid bound to a freshly built
 * MainDS table. MainForm_Load sets everything up in order: it builds the command map, restores the
 * saved look, fills the drive list, subscribes to drive and synchronization events and starts all
 * synchronizations. Drive events re-read the disk list and start syncs for an inserted drive.
 * Synchronization events write status, progress and completion text into the rows of the shared
 * _ds. Grid buttons, the main menu and the tray menu all lead into the same private Action
 * methods, and closing the window with its close button only hides it until an Exit item calls
 * Application.Exit.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

using Business;
using Data;

using Common;

namespace Win
{
    public class MainForm : XtraForm
    {
        /// <summary>
        /// Column positions of the four button columns in the grid. They match the order in which
        /// InitializeComponent adds columns: source 0, target 1, description 2, completed 3, status
        /// 4, progress 5, then details 6, sync now 7, delete 8 and backup 9. Reordering the
        /// designer columns without changing these makes clicks run the wrong action.
        /// </summary>
        private int SYNCH_POINT_DETAILS_INDEX = 6;
        private int SYNCH_POINT_START_MANUAL_INDEX = 7;
        private int SYNCH_POINT_DELETE_INDEX = 8;
        private int SYNCH_POINT_BACKUP_INDEX = 9;

        /// <summary>
        /// Table behind the grid. gridSyncPointFill replaces it with a new instance on every fill,
        /// and the synchronization event handlers look rows up by Id in whichever instance is
        /// current, so events for sync points that are not displayed find no row and are ignored.
        /// </summary>
        private Core.Data.MainDS _ds;
        /// <summary>
        /// Drive chosen in the list box; read by the grid fill and passed to the forms opened from
        /// the grid buttons and the actions.
        /// </summary>
        private UsbDrive _selectedUsbDrive;
        /// <summary>
        /// Sync point of the grid's selected row, re-read through SyncPointLogic on each selection
        /// change, or null when no row is selected.
        /// </summary>
        private SyncPoint _selectedSyncPoint;
        /// <summary>
        /// Maps each command type to its button and its main and tray menu items, so a command is
        /// enabled or disabled through one entry. InitUserCommands fills it and must run before
        /// anything indexes it.
        /// </summary>
        private Dictionary<UserCommandTypeEnum, UserCommand> _userCommands;

        #region Constructor

        public MainForm()
        {
            // When the option is set, the window never shows in the taskbar and is reached only
            // through the tray icon. It is set before the handle exists: on Mono,
            // InitializeComponent already shows the window, and a later change makes a new handle.
            ShowInTaskbar = !Options.Instance.IsAlwaysInTray;
            InitializeComponent();
            // Without this, binding the MainDS table would add a column for every data column,
            // shifting the button columns away from the fixed indices 6 to 9 used by the click
            // handler.
            gridSyncPointsPerUsbDisk.AutoGenerateColumns = false;
        }

        #endregion

        #region Form Events

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time it makes a new handle, as a ShowInTaskbar change
            // from Options does; the start-up work below runs once.
            Load -= MainForm_Load;
            niMain.Text = Config.ApplicationName;

            // Must come first, because ilbUsbDisksFill and the AddBackup line below index
            // _userCommands and would fail on a null dictionary.
            InitUserCommands();


            // Restores the look saved by SetSkinAction. The stored SkinMenuIndex indexes the Theme
            // drop-down directly, so it has to stay within that menu's 12 items (0 to 11).
            SetSkinAction(Win.Properties.Settings.Default.LookAndFeelSkinName,
                          Win.Properties.Settings.Default.LookAndFeelStyle,
                          Win.Properties.Settings.Default.LookAndFeelUseWindowsXPTheme,
                          Win.Properties.Settings.Default.SkinMenuIndex);


            Text = Config.ApplicationFullName;

            // Create Backup stays off until a grid fill finds at least one sync point for the
            // selected drive.
            _userCommands[UserCommandTypeEnum.AddBackup].IsEnabled = false;

            Context.NotifyIcon = niMain;
            // Initial snapshot of the attached drives; later changes arrive through
            // usbManager_StateChanged, which re-reads the same list.
            Context.UsbDisks = UsbDriveLogic.GetAvailableDisks();
            ilbUsbDisksFill();

            // Start-up pass over every drive already attached; drives inserted later get the same
            // check in usbManager_StateChanged.
            ShowBackupReminderIfRequired();

            // Handlers are attached before StartAll so that status, progress and completion events
            // raised by the first runs already reach the grid.
            UsbDriveLogic.StateChanged += usbManager_StateChanged;
            SynchronizationLogic.SynchronizationCompletedEvent += SynchronizationLogic_SynchronizationCompletedEvent;
            SynchronizationLogic.SynchronizationStatusEventArgsChangedEvent += SynchronizationLogic_SynchronizationStatusEventArgsChangedEvent;
            SynchronizationLogic.ProgressEvent += SynchronizationLogic_ProgressEvent;
            SynchronizationLogic.StartAll();

            // Returns at once for trial licenses; otherwise the check runs on a background thread,
            // so Load does not wait for the network.
            CheckIsInBlackList();

            // The two first-run checks are independent. The license dialog is modal, so Load waits
            // for it to close.
            if(Context.FirstRunAction == FirstRunActionEnum.BuyNow)
            {
                BuyNowAction();
            }

            if(Context.FirstRunAction == FirstRunActionEnum.EnterLicense)
            {
                ShowRegistrationFormAction();
            }
        }

        /// <summary>
        /// Turns the event's file counts into a whole percentage for the row's Progress column.
        /// </summary>
        private void SynchronizationLogic_ProgressEvent(ProgressEventArgs e)
        {
            try
            {
                // _ds is null until the first grid fill; the exception this lookup then throws is
                // caught and logged below.
                Core.Data.MainDS.SyncPointRow dr = _ds.SyncPoint.FindById(e.ObjectId);
                if(dr == null)
                {
                    return;
                }
                // Integer division truncates: 37 of 200 files gives 3700 / 200 = 18. A TotalFiles
                // of zero throws, and, like any failure here, the exception is logged instead of
                // reaching the event source.
                dr.Progress = (100 * e.ProcessedFiles) / e.TotalFiles;
            }
            catch(Exception exception)
            {
                CLogger.WriteLog(ELogLevel.ERROR, exception.ToString());
            }
        }

        /// <summary>
        /// Copies a sync point's status into its row as the enum's text, the same form
        /// gridSyncPointFill writes when it seeds the row.
        /// </summary>
        private void SynchronizationLogic_SynchronizationStatusEventArgsChangedEvent(SynchronizationStatusEventArgs e)
        {
            try
            {
                SyncPoint syncPoint = e.SyncPoint;
                SynchronizationStatus status = e.SynchronizationStatus;

                Core.Data.MainDS.SyncPointRow dr = _ds.SyncPoint.FindById(syncPoint.Id);
                if(dr == null)
                {
                    return;
                }

                dr.SynchronizationStatus = status.ToString();
            }
            catch(Exception exception)
            {
                CLogger.WriteLog(ELogLevel.ERROR, exception.ToString());
            }
        }

        /// <summary>
        /// Stamps the completion time in Config.DateTimeFormat. It then puts up to five of the
        /// run's event messages into the matching grid row's ErrorText, which the grid shows as an
        /// error glyph in the row header.
        /// </summary>
        void SynchronizationLogic_SynchronizationCompletedEvent(SyncPointEventArgs e)
        {
            try
            {
                SyncPoint syncPoint = e.SyncPoint;
                Core.Data.MainDS.SyncPointRow dr = _ds.SyncPoint.FindById(syncPoint.Id);
                if(dr == null)
                {
                    return;
                }

                dr.LastCompletedDate = DateTime.Now.ToString(Config.DateTimeFormat);

                string txt = "";
                int maxCnt = 5;
                for(int i = 0; i < Math.Min(e.Events.Count, maxCnt); i++)
                {
                    txt += string.Format("{0}. {1}\r\n", i + 1, e.Events[i].Message);
                }
                if(e.Events.Count > maxCnt)
                {
                    txt += "More ...\r\n";
                }
                // Drops the line break after the last line, so the text has no trailing blank
                // line.
                txt = txt.Trim('\r', '\n');

                // The grid rows are walked rather than the table, because ErrorText belongs to the
                // DataGridViewRow, not to the data row.
                foreach(DataGridViewRow row in gridSyncPointsPerUsbDisk.Rows)
                {
                    if((((DataRowView)row.DataBoundItem).Row as Core.Data.MainDS.SyncPointRow).Id == e.SyncPoint.Id)
                    {
                        row.ErrorText = txt;
                    }
                }
            }
            catch(Exception exception)
            {
                CLogger.WriteLog(ELogLevel.ERROR, exception.ToString());
            }
        }

        /// <summary>
        /// Drive events can arrive off the UI thread. The handler re-invokes itself on the UI
        /// thread and returns, so the code below always runs there.
        /// </summary>
        private void usbManager_StateChanged(UsbStateChangedEventArgs e)
        {
            if(InvokeRequired)
            {
                MethodInvoker a = () => usbManager_StateChanged(e);
                Invoke(a);
                return;
            }

            // The list is re-read for every state change, not only for additions, so removed
            // drives drop out of the list box.
            Context.UsbDisks = UsbDriveLogic.GetAvailableDisks();
            ilbUsbDisksFill();

            if(e.State == UsbStateChange.Added)
            {
                // Sync points registered for the inserted drive's letter; an empty list means this
                // drive has none yet.
                List<SyncPoint> syncPoints = SyncPointLogic.ListByUsbDrive(e.Disk.DriveLetter);

                // With auto-register on, a drive without sync points gets a tray notice and the
                // registration form for that drive.
                if(Options.Instance.IsAutoRegister && syncPoints.Count < 1)
                {
                    String msg = "New USB detected";
                    NotifierLogic.Notify(ToolTipIcon.Info, "Info", msg);

                    Controller.ShowForm(new SyncPointRegisterForm(e.Disk));
                }

                foreach(SyncPoint usbSyncPoint in syncPoints)
                {
                    // false marks an automatic start, unlike the true passed by the grid's Sync
                    // Now button.
                    SynchronizationLogic.Start(usbSyncPoint, e.Disk.DriveLetter, false);
                }

                //
                // Check If Backup Required
                //
                foreach(SyncPoint syncPoint in syncPoints)
                {
                    // Reminders are checked per sync point, so one drive can open several reminder
                    // forms.
                    if(BackupReminderLogic.IsRemindRequired(syncPoint))
                    {
                        Controller.ShowForm(new BackupReminderForm(e.Disk, syncPoint));
                    }
                }
            }
        }

        #endregion

        #region Buttons

        #region Add Sync Point

        private void btnRegister_Click(object sender, EventArgs e)
        {
            AddSyncPointAction();
        }

        #endregion

        #region ListBox USB Disks

        private void ilbUsbDisks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is cast straight to UsbDrive, the type ilbUsbDisksFill adds. The grid
            // is rebuilt for the new drive at once.
            _selectedUsbDrive = (UsbDrive)ilbUsbDisks.SelectedValue;
            gridSyncPointFill();
        }

        #endregion

        #region Grid

        private void gridSyncPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Guid id;
            // The grid uses FullRowSelect, so clicking any cell selects its row. The Id is
            // therefore read from the selected row, not from e.RowIndex. A click on a column
            // header (row index -1) acts on no row.
            if(gridSyncPointsPerUsbDisk.SelectedRows.Count > 0 && e.RowIndex >= 0)
            {
                id = ((((DataRowView)gridSyncPointsPerUsbDisk.SelectedRows[0].DataBoundItem).Row) as Core.Data.MainDS.SyncPointRow).Id;
            }
            else
            {
                return;
            }

            // The column index chooses the action; clicks on the six data columns (0 to 5) match
            // none of these and do nothing. The buttons use the selected drive's letter, which is
            // set whenever the grid has rows, since a fill only binds rows when a drive is
            // selected.
            if(e.ColumnIndex == SYNCH_POINT_DETAILS_INDEX)
            {
                ShowSyncPointAction(id, _selectedUsbDrive.DriveLetter);
            }

            if(e.ColumnIndex == SYNCH_POINT_START_MANUAL_INDEX)
            {
                // The sync point is re-read by Id, and nothing starts if it no longer exists. true
                // marks a manual start.
                SyncPoint item = SyncPointLogic.GetById(id);
                if(item != null)
                {
                    SynchronizationLogic.Start(item, _selectedUsbDrive.DriveLetter, true);
                }
            }

            if(e.ColumnIndex == SYNCH_POINT_DELETE_INDEX)
            {
                DeleteSyncPointAction(id, _selectedUsbDrive.DriveLetter);
            }

            if(e.ColumnIndex == SYNCH_POINT_BACKUP_INDEX)
            {
                CreateBackupAction();
            }
        }

        #endregion

        #region Manage Backups

        private void btnManageBackups_Click(object sender, EventArgs e)
        {
            ShowManageBackupsFormAction();
        }

        #endregion

        #endregion

        #region Grid Events

        /// <summary>
        /// Keeps _selectedSyncPoint in step with the grid's selection. Clearing the data source
        /// leaves no selected rows, which sets it back to null.
        /// </summary>
        private void gridSyncPointsPerUsbDisk_SelectionChanged(object sender, EventArgs e)
        {
            Guid id;
            if(gridSyncPointsPerUsbDisk.SelectedRows.Count > 0)
            {
                id = ((((DataRowView)gridSyncPointsPerUsbDisk.SelectedRows[0].DataBoundItem).Row) as Core.Data.MainDS.SyncPointRow).Id;
            }
            else
            {
                _selectedSyncPoint = null;
                return;
            }

            _selectedSyncPoint = SyncPointLogic.GetById(id);
        }

        /// <summary>
        /// Binding errors are logged as warnings. Handling DataError also stops the grid from
        /// showing its own error dialog.
        /// </summary>
        private void gridSyncPointsPerUsbDisk_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            CLogger.WriteLog(ELogLevel.WARN, e.Exception.ToString());
        }

        #endregion

        #region Tray Icon

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the window entirely, leaving the tray icon as the only way back;
            // any other size change makes it visible.
            Visible = WindowState == FormWindowState.Minimized ? false : true;
        }

        private void niMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon toggles the window. When the window becomes visible
            // while still minimized, it is restored to Normal.
            Visible = !Visible;

            if(Visible && WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            if(Visible)
            {
                // Activate, Focus and Select together bring the window forward and give it input
                // focus after it reappears.
                Activate();
                Focus();
                Select();
            }
        }

        #endregion

        #region MainForm Close

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window's close button hides or shows the window, like the tray double-click, and
            // cancelling keeps the form alive. Other reasons, such as Application.Exit from
            // ExitAction or a system shutdown, are not cancelled and let the application end.
            if(e.CloseReason == CloseReason.UserClosing)
            {
                Visible = !Visible;

                if(Visible && WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                e.Cancel = true;
            }
        }

        #endregion

        #region Menu

        #region Action

        /// <summary>
        /// Items are matched by reference. The same three actions are also reachable from
        /// cmnuTray_ItemClicked and, for two of them, from the buttons.
        /// </summary>
        private void actionToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == addSyncPointToolStripMenuItem)
            {
                AddSyncPointAction();
                return;
            }

            if(e.ClickedItem == createBackupToolStripMenuItem)
            {
                CreateBackupAction();
                return;
            }

            if(e.ClickedItem == manageBackupsToolStripMenuItem)
            {
                ShowManageBackupsFormAction();
                return;
            }
        }

        #endregion

        #region Tools

        private void toolsToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == optionsToolStripMenuItem)
            {
                ShowOptionsFormAction();
                return;
            }
        }

        #endregion

        #region Theme

        /// <summary>
        /// Each theme item passes its skin name, its style, the XP-theme flag and its own position
        /// in the Theme drop-down. That last number must equal the item's index there, since
        /// SetSkinAction ticks the item found at that index. The last four items use an empty skin
        /// name and choose a style instead of a named skin.
        /// </summary>
        private void skinStyleToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == caramelToolStripMenuItem)
            {
                SetSkinAction("Caramel", LookAndFeelStyle.Skin, false, 0);
                return;
            }

            if(e.ClickedItem == moneyTwinsToolStripMenuItem)
            {
                SetSkinAction("Money Twins", LookAndFeelStyle.Skin, false, 1);
                return;
            }

            if(e.ClickedItem == lilianToolStripMenuItem)
            {
                SetSkinAction("Lilian", LookAndFeelStyle.Skin, false, 2);
                return;
            }

            if(e.ClickedItem == theAsphaltWorldToolStripMenuItem)
            {
                SetSkinAction("The Asphalt World", LookAndFeelStyle.Skin, false, 3);
                return;
            }

            if(e.ClickedItem == iMaginaryToolStripMenuItem)
            {
                SetSkinAction("iMaginary", LookAndFeelStyle.Skin, false, 4);
                return;
            }

            if(e.ClickedItem == blackToolStripMenuItem)
            {
                SetSkinAction("Black", LookAndFeelStyle.Skin, false, 5);
                return;
            }

            if(e.ClickedItem == blueToolStripMenuItem)
            {
                SetSkinAction("Blue", LookAndFeelStyle.Skin, false, 6);
                return;
            }

            if(e.ClickedItem == windowsXPToolStripMenuItem)
            {
                // Only this entry turns on the XP theme flag, and it does so with an empty skin
                // name.
                SetSkinAction("", LookAndFeelStyle.Skin, true, 7);
                return;
            }

            if(e.ClickedItem == office2003ToolStripMenuItem)
            {
                SetSkinAction("", LookAndFeelStyle.Office2003, false, 8);
                return;
            }

            if(e.ClickedItem == style3DToolStripMenuItem)
            {
                SetSkinAction("", LookAndFeelStyle.Style3D, false, 9);
                return;
            }

            if(e.ClickedItem == ultraFlatToolStripMenuItem)
            {
                SetSkinAction("", LookAndFeelStyle.UltraFlat, false, 10);
                return;
            }

            if(e.ClickedItem == flatToolStripMenuItem)
            {
                SetSkinAction("", LookAndFeelStyle.Flat, false, 11);
                return;
            }
        }

        #endregion

        #region Language

        private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            #region Temp
            // Every language item shows the same fixed message box and changes nothing else.
            MessageBox.Show("// TODO :: (JD) Milestone 3", Config.ApplicationName);
            #endregion
        }

        #endregion

        #region Help

        private void helpToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == helpToolStripMenuItem1)
            {
                ShowHelpFormAction();
                return;
            }

            if(e.ClickedItem == buyNowToolStripMenuItem)
            {
                BuyNowAction();
                return;
            }

            if(e.ClickedItem == enterLicenseKeyToolStripMenuItem)
            {
                ShowRegistrationFormAction();
                return;
            }

            if(e.ClickedItem == checkForUpdatesToolStripMenuItem)
            {
                // Update checks go straight to CheckForUpdateLogic.Run with true.
                CheckForUpdateLogic.Run(true);
                return;
            }

            if(e.ClickedItem == aboutToolStripMenuItem)
            {
                ShowAboutFormAction();
                return;
            }
        }

        #endregion

        #region Exit

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the message loop through ExitAction. FormClosing sees a reason other than
            // UserClosing here and lets the form close.
            ExitAction();
        }

        #endregion

        #endregion

        #region Tray Menu

        #region Action

        /// <summary>
        /// Tray copies of the main menu handlers. The tray items are separate objects whose names
        /// end in 1 (the tray Help item is helpToolStripMenuItem3), so they need their own
        /// comparisons.
        /// </summary>
        private void toolsToolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == optionsToolStripMenuItem1)
            {
                ShowOptionsFormAction();
                return;
            }
        }

        #endregion

        #region Theme

        /// <summary>
        /// Passes the same indexes as the main menu version, so a tray choice ticks the matching
        /// item in the main Theme drop-down, not in the tray one.
        /// </summary>
        private void skinStyleToolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == caramelToolStripMenuItem1)
            {
                SetSkinAction("Caramel", LookAndFeelStyle.Skin, false, 0);
                return;
            }

            if(e.ClickedItem == moneyTwinsToolStripMenuItem1)
            {
                SetSkinAction("Money Twins", LookAndFeelStyle.Skin, false, 1);
                return;
            }

            if(e.ClickedItem == lilianToolStripMenuItem1)
            {
                SetSkinAction("Lilian", LookAndFeelStyle.Skin, false, 2);
                return;
            }

            if(e.ClickedItem == theAsphaltWorldToolStripMenuItem1)
            {
                SetSkinAction("The Asphalt World", LookAndFeelStyle.Skin, false, 3);
                return;
            }

            if(e.ClickedItem == iMaginaryToolStripMenuItem1)
            {
                SetSkinAction("iMaginary", LookAndFeelStyle.Skin, false, 4);
                return;
            }

            if(e.ClickedItem == blackToolStripMenuItem1)
            {
                SetSkinAction("Black", LookAndFeelStyle.Skin, false, 5);
                return;
            }

            if(e.ClickedItem == blueToolStripMenuItem1)
            {
                SetSkinAction("Blue", LookAndFeelStyle.Skin, false, 6);
                return;
            }

            if(e.ClickedItem == windowsXPToolStripMenuItem1)
            {
                SetSkinAction("", LookAndFeelStyle.Skin, true, 7);
                return;
            }

            if(e.ClickedItem == office2003ToolStripMenuItem1)
            {
                SetSkinAction("", LookAndFeelStyle.Office2003, false, 8);
                return;
            }

            if(e.ClickedItem == style3DToolStripMenuItem1)
            {
                SetSkinAction("", LookAndFeelStyle.Style3D, false, 9);
                return;
            }

            if(e.ClickedItem == ultraFlatToolStripMenuItem1)
            {
                SetSkinAction("", LookAndFeelStyle.UltraFlat, false, 10);
                return;
            }

            if(e.ClickedItem == flatToolStripMenuItem1)
            {
                SetSkinAction("", LookAndFeelStyle.Flat, false, 11);
                return;
            }
        }

        #endregion

        #region Language

        private void languageToolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            #region Temp
            // Same fixed message as the main menu language handler.
            MessageBox.Show("// TODO :: (JD) Milestone 3", Config.ApplicationName);
            #endregion
        }

        #endregion

        #region Help

        private void helpToolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == helpToolStripMenuItem3)
            {
                ShowHelpFormAction();
                return;
            }

            if(e.ClickedItem == buyNowToolStripMenuItem1)
            {
                BuyNowAction();
                return;
            }

            if(e.ClickedItem == enterLicenseKeyToolStripMenuItem1)
            {
                ShowRegistrationFormAction();
                return;
            }

            if(e.ClickedItem == checkForUpdatesToolStripMenuItem1)
            {
                CheckForUpdateLogic.Run(true);
                return;
            }

            if(e.ClickedItem == aboutToolStripMenuItem1)
            {
                ShowAboutFormAction();
                return;
            }
        }

        #endregion

        #region Exit Tray

        /// <summary>
        /// ItemClicked of the tray menu itself fires only for its top-level items. Add, Create
        /// Backup and Manage Backups are matched here, while submenu items go to their own
        /// DropDownItemClicked handlers.
        /// </summary>
        private void cmnuTray_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem == addSyncPointToolStripMenuItem1)
            {
                AddSyncPointAction();
                return;
            }

            if(e.ClickedItem == createBackupToolStripMenuItem1)
            {
                CreateBackupAction();
                return;
            }

            if(e.ClickedItem == manageBackupsToolStripMenuItem1)
            {
                ShowManageBackupsFormAction();
                return;
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExitAction();
        }

        #endregion

        #endregion

        #region Action Methods

        private void ShowOptionsFormAction()
        {
            // Options and About are shown with this form passed in, while the sync and backup
            // forms are opened without it.
            Controller.ShowForm(new OptionsForm(), this);
        }

        /// <summary>
        /// Applies a look to defaultLookAndFeel1, ticks the matching item in the main Theme menu
        /// and saves the choice, so that MainForm_Load can restore it at the next start.
        /// </summary>
        private void SetSkinAction(string skinName, LookAndFeelStyle style, bool useWindowsXPTheme, int skinMenuIndex)
        {
            defaultLookAndFeel1.LookAndFeel.SkinName = skinName;
            defaultLookAndFeel1.LookAndFeel.Style = style;
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = useWindowsXPTheme;

            //
            // Set menu checked for currently selected skin
            //
            caramelToolStripMenuItem.Checked = false;
            moneyTwinsToolStripMenuItem.Checked = false;
            lilianToolStripMenuItem.Checked = false;
            theAsphaltWorldToolStripMenuItem.Checked = false;
            iMaginaryToolStripMenuItem.Checked = false;
            blackToolStripMenuItem.Checked = false;
            blueToolStripMenuItem.Checked = false;
            windowsXPToolStripMenuItem.Checked = false;
            office2003ToolStripMenuItem.Checked = false;
            style3DToolStripMenuItem.Checked = false;
            ultraFlatToolStripMenuItem.Checked = false;
            flatToolStripMenuItem.Checked = false;
            (skinToolStripMenuItem.DropDownItems[skinMenuIndex] as ToolStripMenuItem).Checked = true;

            //
            // Save skin settings to config
            //
            Properties.Settings.Default.LookAndFeelSkinName = skinName;
            Properties.Settings.Default.LookAndFeelStyle = style;
            Properties.Settings.Default.LookAndFeelUseWindowsXPTheme = useWindowsXPTheme;
            Properties.Settings.Default.SkinMenuIndex = skinMenuIndex;
            // A failed save is only logged; the new look still applies for this session.
            try
            {
                Properties.Settings.Default.Save();
            }
            catch(Exception ex)
            {
                CLogger.WriteLog(ELogLevel.WARN, string.Format("Error while saving Settings\n{0}", ex.ToString()));
            }
        }

        private void ShowHelpFormAction()
        {
            // Process.Start with a URL hands it to the system's default handler.
            Process.Start(Config.HelpUrl);
        }

        private void BuyNowAction()
        {
            Process.Start(Config.BuyNowUrl);
        }

        /// <summary>
        /// The form is shown modally with this form as owner, so the caller, including
        /// MainForm_Load on first run, waits until it closes.
        /// </summary>
        private void ShowRegistrationFormAction()
        {
            RegistrationForm registerForm = new RegistrationForm();
            registerForm.Owner = this;

            registerForm.ShowDialog();
        }

        private void ShowAboutFormAction()
        {
            Controller.ShowForm(new AboutForm(), this);
        }

        private void ExitAction()
        {
            Application.Exit();
        }

        private void AddSyncPointAction()
        {
            // Needs at least one attached drive. The register form receives whichever drive the
            // list box last selected.
            if(Context.UsbDisks.Count > 0)
            {
                Controller.ShowForm(new SyncPointRegisterForm(_selectedUsbDrive));
                return;
            }
            
            // Shown when no drive is attached; ilbUsbDisksFill also disables the AddSyncPoint
            // command in that case.
            MessageBox.Show("Flash drive is not found.", Config.ApplicationName);
            return;
        }

        /// <summary>
        /// Acts on the selected grid row. With no row, or when the sync point or the drive cannot
        /// be found, nothing opens. BackupCreateForm is given false as its last argument here.
        /// </summary>
        private void CreateBackupAction()
        {
            Guid id;
            if(gridSyncPointsPerUsbDisk.SelectedRows.Count > 0)
            {
                id = ((((DataRowView)gridSyncPointsPerUsbDisk.SelectedRows[0].DataBoundItem).Row) as Core.Data.MainDS.SyncPointRow).Id;
            }
            else
            {
                return;
            }

            SyncPoint syncPoint = SyncPointLogic.GetById(id);

            if(_selectedUsbDrive != null && syncPoint != null)
            {
                Controller.ShowForm(new BackupCreateForm(_selectedUsbDrive, syncPoint, false));
            }
        }

        /// <summary>
        /// Unlike Create Backup, the manage form opens even without a selection and then receives
        /// null as the sync point.
        /// </summary>
        private void ShowManageBackupsFormAction()
        {
            Guid id;
            SyncPoint syncPoint = null;
            if(gridSyncPointsPerUsbDisk.SelectedRows.Count > 0)
            {
                id = ((((DataRowView)gridSyncPointsPerUsbDisk.SelectedRows[0].DataBoundItem).Row) as Core.Data.MainDS.SyncPointRow).Id;
                syncPoint = SyncPointLogic.GetById(id);
            }

            Controller.ShowForm(new BackupManageForm(syncPoint));
        }

        private void DeleteSyncPointAction(Guid syncPointId, string driveLetter)
        {
            Controller.ShowForm(new SyncPointDeleteForm(syncPointId, driveLetter));
            return;
        }

        private void ShowSyncPointAction(Guid syncPointId, string driveLetter)
        {
            Controller.ShowForm(new SyncPointDetailsForm(syncPointId, driveLetter));
            return;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Groups each command's controls: Add Sync Point has the register button and two menu
        /// items, Add Backup only its two menu items, and Manage Backups the manage button and two
        /// menu items.
        /// </summary>
        private void InitUserCommands()
        {
            _userCommands = new Dictionary<UserCommandTypeEnum, UserCommand>();
            _userCommands.Add(UserCommandTypeEnum.AddSyncPoint, new UserCommand(UserCommandTypeEnum.AddSyncPoint, btnRegister, new ToolStripItem[] { addSyncPointToolStripMenuItem, addSyncPointToolStripMenuItem1 }));
            _userCommands.Add(UserCommandTypeEnum.AddBackup, new UserCommand(UserCommandTypeEnum.AddBackup, null, new ToolStripItem[] { createBackupToolStripMenuItem, createBackupToolStripMenuItem1 }));
            _userCommands.Add(UserCommandTypeEnum.ManageBackups, new UserCommand(UserCommandTypeEnum.ManageBackups, btnManageBackups, new ToolStripItem[] { manageBackupsToolStripMenuItem, manageBackupsToolStripMenuItem1}));
        }

        /// <summary>
        /// Rebuilds the drive list from Context.UsbDisks on the UI thread, marshalling itself there
        /// when needed.
        /// </summary>
        private void ilbUsbDisksFill()
        {
            if(InvokeRequired)
            {
                MethodInvoker a = () => ilbUsbDisksFill();
                Invoke(a);
                return;
            }

            ilbUsbDisks.Items.Clear();
            foreach(UsbDrive item in Context.UsbDisks)
            {
                // Image index 0 is the single image loaded into ilUsbDisks.
                ilbUsbDisks.Items.Add(item, 0);
            }

            // Adding a sync point is enabled only while at least one drive is attached.
            _userCommands[UserCommandTypeEnum.AddSyncPoint].IsEnabled = (Context.UsbDisks.Count > 0);
        }

        /// <summary>
        /// Rebuilds the grid for _selectedUsbDrive from the stored sync points. It is public and
        /// marshals itself to the UI thread, so it can be called from any thread.
        /// </summary>
        public void gridSyncPointFill()
        {
            if(InvokeRequired)
            {
                MethodInvoker a = () => gridSyncPointFill();
                Invoke(a);
                return;
            }

            // Unbinding first empties the grid, and it stays empty when no drive is selected.
            gridSyncPointsPerUsbDisk.DataSource = null;
            List<SyncPoint> items = null;
            if(_selectedUsbDrive != null)
            {
                items = SyncPointLogic.ListByUsbDrive(_selectedUsbDrive.DriveLetter);

                // A new table per fill drops the previous drive's rows; from here on the event
                // handlers resolve rows in this table.
                _ds = new Core.Data.MainDS();
                for(int i = 0; i < items.Count; i++)
                {
                    Core.Data.MainDS.SyncPointRow dr = _ds.SyncPoint.NewSyncPointRow();
                    dr.Id = items[i].Id;
                    // The displayed path is the drive root joined with the stored path; if
                    // DriveLetter is E:\ and SourcePath is Docs, the column shows E:\Docs.
                    dr.SourcePath = Path.Combine(_selectedUsbDrive.DriveLetter, items[i].SourcePath);
                    dr.TargetPath = items[i].TargetPath;
                    dr.Description = items[i].Description;
                    dr.UsbDriveLetter = items[i].UsbDriveLetter;
                    dr.UsbDriveSize = items[i].UsbDriveSize.ToString();
                    dr.LastCompletedDate = items[i].LastCompletedDate;
                    // Status and progress are seeded from SynchronizationLogic, so a run already
                    // in progress shows its state right after the fill.
                    dr.SynchronizationStatus = SynchronizationLogic.GetSynchronizationStatus(items[i].Id).ToString();
                    dr.Progress = SynchronizationLogic.GetProgress(items[i].Id);

                    _ds.SyncPoint.AddSyncPointRow(dr);
                }

                // Button captions can only be set after binding, once the grid rows exist. Row i
                // of the grid matches row i of the table because no column is sortable.
                gridSyncPointsPerUsbDisk.DataSource = _ds.SyncPoint;

                for(int i = 0; i < _ds.SyncPoint.Count; i++)
                {
                    // If a cell at one of the four indices is not a button cell, the cast yields
                    // null. The resulting exception is logged for that row without stopping the
                    // others.
                    try
                    {
                        (gridSyncPointsPerUsbDisk.Rows[i].Cells[SYNCH_POINT_DETAILS_INDEX] as DataGridViewButtonCell).Value = "Details";
                        (gridSyncPointsPerUsbDisk.Rows[i].Cells[SYNCH_POINT_START_MANUAL_INDEX] as DataGridViewButtonCell).Value = "Sync Now";
                        (gridSyncPointsPerUsbDisk.Rows[i].Cells[SYNCH_POINT_DELETE_INDEX] as DataGridViewButtonCell).Value = "Delete";
                        (gridSyncPointsPerUsbDisk.Rows[i].Cells[SYNCH_POINT_BACKUP_INDEX] as DataGridViewButtonCell).Value = "Backup";
                    }
                    catch(Exception ex)
                    {
                        CLogger.WriteLog(ELogLevel.WARN, ex.ToString());
                    }
                }
            }

            // Create Backup is enabled only when a drive is selected and has at least one sync
            // point; items stays null when no drive is selected.
            _userCommands[UserCommandTypeEnum.AddBackup].IsEnabled = items != null && items.Count > 0;
        }

        /// <summary>
        /// Called from the blacklist thread, hence the marshalling. The message appears only when
        /// the license reports the trial as expired.
        /// </summary>
        private void SetExpiredTrialGuiIfRequired()
        {
            if(InvokeRequired)
            {
                MethodInvoker a = () => SetExpiredTrialGuiIfRequired();
                Invoke(a);
                return;
            }

            if(Context.License.IsTrialExpired)
            {
                //
                // Show message to buy
                //
                MessageBox.Show("Thank you for trying FDP Flash Drive Sync. Your trial has now expired. Please click Buy Now (hyperlinked) to purchase your lifetime license today to keep protecting your important files with FDP Flash Drive Sync.", Config.ApplicationName);
            }
        }

        #endregion

        private void CheckIsInBlackList()
        {
            // Trial licenses skip the check entirely.
            if(Context.License.IsTrial)
            {
                return;
            }

            Thread thread = new Thread(CheckIsInBlackList_Threaded);
            // Background thread, so it does not keep the process alive after the message loop
            // ends.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Retries every 60 seconds until one request and scan finish without an exception, then
        /// the loop ends and the thread exits.
        /// </summary>
        private void CheckIsInBlackList_Threaded()
        {
            while(true)
            {
                try
                {
                    string response = HttpRequestHelper.Request(Config.BlackListFileUrl, Encoding.UTF8, "GET", null);
                    // One entry per line. Surrounding line breaks and commas are trimmed from the
                    // whole response. Each line is then trimmed again, stripped of dashes and
                    // upper-cased before being compared with the serial's string form, so a line
                    // ab-cd ending in a carriage return becomes ABCD.
                    string txt = response.Trim('\r', '\n', ',');
                    string[] arr = txt.Split('\n');
                    // Reset before scanning, so the flag reflects only the list just fetched.
                    Context.License.UserSerialIsInBlackList = false;
                    for(int i = 0; i < arr.Length; i++)
                    {
                        if(arr[i].Trim('\r', '\n', ',').Replace("-", "").ToUpper() == Context.License.UserSerial.ToString())
                        {
                            Context.License.UserSerialIsInBlackList = true;
                            SetExpiredTrialGuiIfRequired();
                        }
                    }
                    // Reached only when the request and the scan did not throw. Failures go to the
                    // catch, are logged and are retried after the sleep.
                    break;
                }
                catch(Exception ex)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, "Error in CheckIsInBlackList_Threaded()\r\n" + ex.ToString());
                }

                Thread.Sleep(60000); // 1 minute
            }
        }

        private void ShowBackupReminderIfRequired()
        {
            // Walks every attached drive and its sync points; each one due for a reminder opens
            // its own BackupReminderForm.
            foreach(UsbDrive usb in Context.UsbDisks)
            {
                List<SyncPoint> usbSyncPoints = SyncPointLogic.ListByUsbDrive(usb.DriveLetter);
                foreach(SyncPoint sp in usbSyncPoints)
                {
                    if(BackupReminderLogic.IsRemindRequired(sp))
                    {
                        Controller.ShowForm(new BackupReminderForm(usb, sp));
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components created with this container, which include the tray icon,
            // the tray menu, the image list and defaultLookAndFeel1.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caramelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moneyTwinsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lilianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theAsphaltWorldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iMaginaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsXPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem office2003ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem style3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ultraFlatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ofdProject;
        private System.Windows.Forms.ContextMenuStrip cmnuTray;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem skinToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem caramelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem moneyTwinsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem lilianToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem theAsphaltWorldToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem iMaginaryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem windowsXPToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem office2003ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem style3DToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ultraFlatToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem flatToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem addSyncPointToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.SaveFileDialog sfdProject;
        private DevExpress.XtraEditors.LabelControl lblUsbDisksCaption;
        private DevExpress.XtraEditors.LabelControl lblSyncPointsPerUsbDiskCaption;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseMandarinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arabicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bengaliToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hindiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseWuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem javaneseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem chineseMandarinToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem arabicToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bengaliToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hindiToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem chineseWuToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem javaneseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem1;
        /// <summary>
        /// Columns are bound by DataPropertyName to the MainDS SyncPoint columns, and automatic
        /// column generation is turned off in the constructor.
        /// </summary>
        private System.Windows.Forms.DataGridView gridSyncPointsPerUsbDisk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescriptionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriveLetter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriveSize;
        /// <summary>
        /// List of attached drives; its SelectedIndexChanged sets _selectedUsbDrive and refills the
        /// grid.
        /// </summary>
        private DevExpress.XtraEditors.ImageListBoxControl ilbUsbDisks;
        private System.Windows.Forms.ImageList ilUsbDisks;
        /// <summary>
        /// Tray icon; cmnuTray is its context menu, and double-clicking it toggles the window.
        /// </summary>
        private System.Windows.Forms.NotifyIcon niMain;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem addSyncPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createBackupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem manageBackupsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageBackupsToolStripMenuItem1;
        private DevExpress.XtraEditors.SimpleButton btnManageBackups;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourcePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompletedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgress;
        /// <summary>
        /// Button columns with no data binding; gridSyncPointFill writes their captions into each
        /// row at indices 6 to 9.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn colDetails;
        private System.Windows.Forms.DataGridViewButtonColumn colManualSync;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewButtonColumn colBackup;
        private System.Windows.Forms.ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterLicenseKeyToolStripMenuItem1;

        /// <summary>
        /// Builds the controls. There is a main menu and a tray menu, cmnuTray, that mirrors it
        /// with items whose names end in 1; both hide their Theme and Language submenus. The grid
        /// gets ten columns in the order the index fields rely on, full-row selection and
        /// CellClick, DataError and SelectionChanged handlers. The Progress column formats its
        /// integer with 0 \%, so 18 shows as 18 %. Load, FormClosing and SizeChanged are hooked on
        /// the form, and a minimum window size is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle progressCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSyncPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageBackupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caramelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moneyTwinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lilianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theAsphaltWorldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iMaginaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsXPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.office2003ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.style3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraFlatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseMandarinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arabicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bengaliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseWuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.javaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdProject = new System.Windows.Forms.OpenFileDialog();
            this.cmnuTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.skinToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.caramelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.moneyTwinsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lilianToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.theAsphaltWorldToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMaginaryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsXPToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.office2003ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.style3DToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraFlatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.flatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseMandarinToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.arabicToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bengaliToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseWuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.javaneseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addSyncPointToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createBackupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manageBackupsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sfdProject = new System.Windows.Forms.SaveFileDialog();
            this.lblUsbDisksCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblSyncPointsPerUsbDiskCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.gridSyncPointsPerUsbDisk = new System.Windows.Forms.DataGridView();
            this.colSourcePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompletedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetails = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colManualSync = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colBackup = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ilbUsbDisks = new DevExpress.XtraEditors.ImageListBoxControl();
            this.ilUsbDisks = new System.Windows.Forms.ImageList(this.components);
            this.niMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnManageBackups = new DevExpress.XtraEditors.SimpleButton();
            this.enterLicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterLicenseKeyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain.SuspendLayout();
            this.cmnuTray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSyncPointsPerUsbDisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilbUsbDisks)).BeginInit();
            this.SuspendLayout();
            //
            // mnuMain
            //
            this.mnuMain.BackColor = System.Drawing.Color.Transparent;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.skinToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1001, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            //
            // actionToolStripMenuItem
            //
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSyncPointToolStripMenuItem,
            this.createBackupToolStripMenuItem,
            this.manageBackupsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionToolStripMenuItem.Text = "Action";
            this.actionToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.actionToolStripMenuItem_DropDownItemClicked);
            //
            // addSyncPointToolStripMenuItem
            //
            this.addSyncPointToolStripMenuItem.Image = global::Win.Properties.Resources.sync_16x16;
            this.addSyncPointToolStripMenuItem.Name = "addSyncPointToolStripMenuItem";
            this.addSyncPointToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.addSyncPointToolStripMenuItem.Text = "Add Sync Relationship";
            //
            // createBackupToolStripMenuItem
            //
            this.createBackupToolStripMenuItem.Image = global::Win.Properties.Resources.add_backup_16x16;
            this.createBackupToolStripMenuItem.Name = "createBackupToolStripMenuItem";
            this.createBackupToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.createBackupToolStripMenuItem.Text = "Create Backup";
            //
            // manageBackupsToolStripMenuItem
            //
            this.manageBackupsToolStripMenuItem.Image = global::Win.Properties.Resources.manage_backups_16x16;
            this.manageBackupsToolStripMenuItem.Name = "manageBackupsToolStripMenuItem";
            this.manageBackupsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.manageBackupsToolStripMenuItem.Text = "Manage Backups";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Image = global::Win.Properties.Resources.exit_16x16;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            //
            // toolsToolStripMenuItem
            //
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.toolsToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolsToolStripMenuItem_DropDownItemClicked);
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.Image = global::Win.Properties.Resources.options_16x16;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            //
            // skinToolStripMenuItem
            //
            this.skinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.caramelToolStripMenuItem,
            this.moneyTwinsToolStripMenuItem,
            this.lilianToolStripMenuItem,
            this.theAsphaltWorldToolStripMenuItem,
            this.iMaginaryToolStripMenuItem,
            this.blackToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.windowsXPToolStripMenuItem,
            this.office2003ToolStripMenuItem,
            this.style3DToolStripMenuItem,
            this.ultraFlatToolStripMenuItem,
            this.flatToolStripMenuItem});
            this.skinToolStripMenuItem.Name = "skinToolStripMenuItem";
            this.skinToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.skinToolStripMenuItem.Text = "Theme";
            this.skinToolStripMenuItem.Visible = false;
            this.skinToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.skinStyleToolStripMenuItem_DropDownItemClicked);
            //
            // caramelToolStripMenuItem
            //
            this.caramelToolStripMenuItem.Name = "caramelToolStripMenuItem";
            this.caramelToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.caramelToolStripMenuItem.Text = "Caramel";
            //
            // moneyTwinsToolStripMenuItem
            //
            this.moneyTwinsToolStripMenuItem.Name = "moneyTwinsToolStripMenuItem";
            this.moneyTwinsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.moneyTwinsToolStripMenuItem.Text = "Money Twins";
            //
            // lilianToolStripMenuItem
            //
            this.lilianToolStripMenuItem.Name = "lilianToolStripMenuItem";
            this.lilianToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.lilianToolStripMenuItem.Text = "Lilian";
            //
            // theAsphaltWorldToolStripMenuItem
            //
            this.theAsphaltWorldToolStripMenuItem.Name = "theAsphaltWorldToolStripMenuItem";
            this.theAsphaltWorldToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.theAsphaltWorldToolStripMenuItem.Text = "The Asphalt World";
            //
            // iMaginaryToolStripMenuItem
            //
            this.iMaginaryToolStripMenuItem.Name = "iMaginaryToolStripMenuItem";
            this.iMaginaryToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.iMaginaryToolStripMenuItem.Text = "iMaginary";
            //
            // blackToolStripMenuItem
            //
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.blackToolStripMenuItem.Text = "Black";
            //
            // blueToolStripMenuItem
            //
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.blueToolStripMenuItem.Text = "Blue";
            //
            // windowsXPToolStripMenuItem
            //
            this.windowsXPToolStripMenuItem.Name = "windowsXPToolStripMenuItem";
            this.windowsXPToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.windowsXPToolStripMenuItem.Text = "Windows XP";
            //
            // office2003ToolStripMenuItem
            //
            this.office2003ToolStripMenuItem.Name = "office2003ToolStripMenuItem";
            this.office2003ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.office2003ToolStripMenuItem.Text = "Office 2003";
            //
            // style3DToolStripMenuItem
            //
            this.style3DToolStripMenuItem.Name = "style3DToolStripMenuItem";
            this.style3DToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.style3DToolStripMenuItem.Text = "Style 3D";
            //
            // ultraFlatToolStripMenuItem
            //
            this.ultraFlatToolStripMenuItem.Name = "ultraFlatToolStripMenuItem";
            this.ultraFlatToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ultraFlatToolStripMenuItem.Text = "Ultra Flat";
            //
            // flatToolStripMenuItem
            //
            this.flatToolStripMenuItem.Name = "flatToolStripMenuItem";
            this.flatToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.flatToolStripMenuItem.Text = "Flat";
            //
            // languageToolStripMenuItem
            //
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseMandarinToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.arabicToolStripMenuItem,
            this.bengaliToolStripMenuItem,
            this.hindiToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.portugueseToolStripMenuItem,
            this.japaneseToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.chineseWuToolStripMenuItem,
            this.javaneseToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.frenchToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.languageToolStripMenuItem.Text = "Language";
            this.languageToolStripMenuItem.Visible = false;
            this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
            //
            // englishToolStripMenuItem
            //
            this.englishToolStripMenuItem.Image = global::Win.Properties.Resources.United_Kingdom;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.englishToolStripMenuItem.Text = "English";
            //
            // chineseMandarinToolStripMenuItem
            //
            this.chineseMandarinToolStripMenuItem.Image = global::Win.Properties.Resources.China;
            this.chineseMandarinToolStripMenuItem.Name = "chineseMandarinToolStripMenuItem";
            this.chineseMandarinToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.chineseMandarinToolStripMenuItem.Text = "Chinese, Mandarin";
            //
            // spanishToolStripMenuItem
            //
            this.spanishToolStripMenuItem.Image = global::Win.Properties.Resources.Spain;
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            this.spanishToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.spanishToolStripMenuItem.Text = "Spanish";
            //
            // arabicToolStripMenuItem
            //
            this.arabicToolStripMenuItem.Image = global::Win.Properties.Resources.Saudi_Arabia;
            this.arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
            this.arabicToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.arabicToolStripMenuItem.Text = "Arabic";
            //
            // bengaliToolStripMenuItem
            //
            this.bengaliToolStripMenuItem.Image = global::Win.Properties.Resources.Bangladesh;
            this.bengaliToolStripMenuItem.Name = "bengaliToolStripMenuItem";
            this.bengaliToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.bengaliToolStripMenuItem.Text = "Bengali";
            //
            // hindiToolStripMenuItem
            //
            this.hindiToolStripMenuItem.Image = global::Win.Properties.Resources.India;
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.hindiToolStripMenuItem.Text = "Hindi";
            //
            // russianToolStripMenuItem
            //
            this.russianToolStripMenuItem.Image = global::Win.Properties.Resources.Russian;
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.russianToolStripMenuItem.Text = "Russian";
            //
            // portugueseToolStripMenuItem
            //
            this.portugueseToolStripMenuItem.Image = global::Win.Properties.Resources.Portugal;
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.portugueseToolStripMenuItem.Text = "Portuguese";
            //
            // japaneseToolStripMenuItem
            //
            this.japaneseToolStripMenuItem.Image = global::Win.Properties.Resources.Japan;
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.japaneseToolStripMenuItem.Text = "Japanese";
            //
            // germanToolStripMenuItem
            //
            this.germanToolStripMenuItem.Image = global::Win.Properties.Resources.Germany;
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            this.germanToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.germanToolStripMenuItem.Text = "German";
            //
            // chineseWuToolStripMenuItem
            //
            this.chineseWuToolStripMenuItem.Image = global::Win.Properties.Resources.China;
            this.chineseWuToolStripMenuItem.Name = "chineseWuToolStripMenuItem";
            this.chineseWuToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.chineseWuToolStripMenuItem.Text = "Chinese, Wu";
            //
            // javaneseToolStripMenuItem
            //
            this.javaneseToolStripMenuItem.Image = global::Win.Properties.Resources.Indonesia;
            this.javaneseToolStripMenuItem.Name = "javaneseToolStripMenuItem";
            this.javaneseToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.javaneseToolStripMenuItem.Text = "Javanese";
            //
            // koreanToolStripMenuItem
            //
            this.koreanToolStripMenuItem.Image = global::Win.Properties.Resources.South_Korea;
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.koreanToolStripMenuItem.Text = "Korean";
            //
            // frenchToolStripMenuItem
            //
            this.frenchToolStripMenuItem.Image = global::Win.Properties.Resources.France;
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.frenchToolStripMenuItem.Text = "French";
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.buyNowToolStripMenuItem,
            this.enterLicenseKeyToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.helpToolStripMenuItem_DropDownItemClicked);
            //
            // helpToolStripMenuItem1
            //
            this.helpToolStripMenuItem1.Image = global::Win.Properties.Resources.help_16x16;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            //
            // buyNowToolStripMenuItem
            //
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.buyNowToolStripMenuItem.Text = "Buy Now";
            //
            // checkForUpdatesToolStripMenuItem
            //
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Image = global::Win.Properties.Resources.about_16x16;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem.Text = "About";
            //
            // ofdProject
            //
            this.ofdProject.Filter = "Auto Clicker Projects *.acp| *.acp";
            //
            // cmnuTray
            //
            this.cmnuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem1,
            this.skinToolStripMenuItem1,
            this.languageToolStripMenuItem1,
            this.helpToolStripMenuItem2,
            this.toolStripSeparator3,
            this.addSyncPointToolStripMenuItem1,
            this.createBackupToolStripMenuItem1,
            this.manageBackupsToolStripMenuItem1,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem1});
            this.cmnuTray.Name = "cmnuTray";
            this.cmnuTray.Size = new System.Drawing.Size(193, 214);
            this.cmnuTray.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmnuTray_ItemClicked);
            //
            // toolsToolStripMenuItem1
            //
            this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem1});
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.toolsToolStripMenuItem1.Text = "Tools";
            this.toolsToolStripMenuItem1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolsToolStripMenuItem1_DropDownItemClicked);
            //
            // optionsToolStripMenuItem1
            //
            this.optionsToolStripMenuItem1.Image = global::Win.Properties.Resources.options_16x16;
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.optionsToolStripMenuItem1.Text = "Options";
            //
            // skinToolStripMenuItem1
            //
            this.skinToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.caramelToolStripMenuItem1,
            this.moneyTwinsToolStripMenuItem1,
            this.lilianToolStripMenuItem1,
            this.theAsphaltWorldToolStripMenuItem1,
            this.iMaginaryToolStripMenuItem1,
            this.blackToolStripMenuItem1,
            this.blueToolStripMenuItem1,
            this.windowsXPToolStripMenuItem1,
            this.office2003ToolStripMenuItem1,
            this.style3DToolStripMenuItem1,
            this.ultraFlatToolStripMenuItem1,
            this.flatToolStripMenuItem1});
            this.skinToolStripMenuItem1.Name = "skinToolStripMenuItem1";
            this.skinToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.skinToolStripMenuItem1.Text = "Theme";
            this.skinToolStripMenuItem1.Visible = false;
            this.skinToolStripMenuItem1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.skinStyleToolStripMenuItem1_DropDownItemClicked);
            //
            // caramelToolStripMenuItem1
            //
            this.caramelToolStripMenuItem1.Name = "caramelToolStripMenuItem1";
            this.caramelToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.caramelToolStripMenuItem1.Text = "Caramel";
            //
            // moneyTwinsToolStripMenuItem1
            //
            this.moneyTwinsToolStripMenuItem1.Name = "moneyTwinsToolStripMenuItem1";
            this.moneyTwinsToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.moneyTwinsToolStripMenuItem1.Text = "Money Twins";
            //
            // lilianToolStripMenuItem1
            //
            this.lilianToolStripMenuItem1.Name = "lilianToolStripMenuItem1";
            this.lilianToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.lilianToolStripMenuItem1.Text = "Lilian";
            //
            // theAsphaltWorldToolStripMenuItem1
            //
            this.theAsphaltWorldToolStripMenuItem1.Name = "theAsphaltWorldToolStripMenuItem1";
            this.theAsphaltWorldToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.theAsphaltWorldToolStripMenuItem1.Text = "The Asphalt World";
            //
            // iMaginaryToolStripMenuItem1
            //
            this.iMaginaryToolStripMenuItem1.Name = "iMaginaryToolStripMenuItem1";
            this.iMaginaryToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.iMaginaryToolStripMenuItem1.Text = "iMaginary";
            //
            // blackToolStripMenuItem1
            //
            this.blackToolStripMenuItem1.Name = "blackToolStripMenuItem1";
            this.blackToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.blackToolStripMenuItem1.Text = "Black";
            //
            // blueToolStripMenuItem1
            //
            this.blueToolStripMenuItem1.Name = "blueToolStripMenuItem1";
            this.blueToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.blueToolStripMenuItem1.Text = "Blue";
            //
            // windowsXPToolStripMenuItem1
            //
            this.windowsXPToolStripMenuItem1.Name = "windowsXPToolStripMenuItem1";
            this.windowsXPToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.windowsXPToolStripMenuItem1.Text = "Windows XP";
            //
            // office2003ToolStripMenuItem1
            //
            this.office2003ToolStripMenuItem1.Name = "office2003ToolStripMenuItem1";
            this.office2003ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.office2003ToolStripMenuItem1.Text = "Office 2003";
            //
            // style3DToolStripMenuItem1
            //
            this.style3DToolStripMenuItem1.Name = "style3DToolStripMenuItem1";
            this.style3DToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.style3DToolStripMenuItem1.Text = "Style 3D";
            //
            // ultraFlatToolStripMenuItem1
            //
            this.ultraFlatToolStripMenuItem1.Name = "ultraFlatToolStripMenuItem1";
            this.ultraFlatToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.ultraFlatToolStripMenuItem1.Text = "Ultra Flat";
            //
            // flatToolStripMenuItem1
            //
            this.flatToolStripMenuItem1.Name = "flatToolStripMenuItem1";
            this.flatToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.flatToolStripMenuItem1.Text = "Flat";
            //
            // languageToolStripMenuItem1
            //
            this.languageToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem1,
            this.chineseMandarinToolStripMenuItem1,
            this.spanishToolStripMenuItem1,
            this.arabicToolStripMenuItem1,
            this.bengaliToolStripMenuItem1,
            this.hindiToolStripMenuItem1,
            this.russianToolStripMenuItem1,
            this.portugueseToolStripMenuItem1,
            this.japaneseToolStripMenuItem1,
            this.germanToolStripMenuItem1,
            this.chineseWuToolStripMenuItem1,
            this.javaneseToolStripMenuItem1,
            this.koreanToolStripMenuItem1,
            this.frenchToolStripMenuItem1});
            this.languageToolStripMenuItem1.Name = "languageToolStripMenuItem1";
            this.languageToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.languageToolStripMenuItem1.Text = "Language";
            this.languageToolStripMenuItem1.Visible = false;
            this.languageToolStripMenuItem1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem1_DropDownItemClicked);
            //
            // englishToolStripMenuItem1
            //
            this.englishToolStripMenuItem1.Image = global::Win.Properties.Resources.United_Kingdom;
            this.englishToolStripMenuItem1.Name = "englishToolStripMenuItem1";
            this.englishToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.englishToolStripMenuItem1.Text = "English";
            //
            // chineseMandarinToolStripMenuItem1
            //
            this.chineseMandarinToolStripMenuItem1.Image = global::Win.Properties.Resources.China;
            this.chineseMandarinToolStripMenuItem1.Name = "chineseMandarinToolStripMenuItem1";
            this.chineseMandarinToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.chineseMandarinToolStripMenuItem1.Text = "Chinese, Mandarin";
            //
            // spanishToolStripMenuItem1
            //
            this.spanishToolStripMenuItem1.Image = global::Win.Properties.Resources.Spain;
            this.spanishToolStripMenuItem1.Name = "spanishToolStripMenuItem1";
            this.spanishToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.spanishToolStripMenuItem1.Text = "Spanish";
            //
            // arabicToolStripMenuItem1
            //
            this.arabicToolStripMenuItem1.Image = global::Win.Properties.Resources.Saudi_Arabia;
            this.arabicToolStripMenuItem1.Name = "arabicToolStripMenuItem1";
            this.arabicToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.arabicToolStripMenuItem1.Text = "Arabic";
            //
            // bengaliToolStripMenuItem1
            //
            this.bengaliToolStripMenuItem1.Image = global::Win.Properties.Resources.Bangladesh;
            this.bengaliToolStripMenuItem1.Name = "bengaliToolStripMenuItem1";
            this.bengaliToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.bengaliToolStripMenuItem1.Text = "Bengali";
            //
            // hindiToolStripMenuItem1
            //
            this.hindiToolStripMenuItem1.Image = global::Win.Properties.Resources.India;
            this.hindiToolStripMenuItem1.Name = "hindiToolStripMenuItem1";
            this.hindiToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.hindiToolStripMenuItem1.Text = "Hindi";
            //
            // russianToolStripMenuItem1
            //
            this.russianToolStripMenuItem1.Image = global::Win.Properties.Resources.Russian;
            this.russianToolStripMenuItem1.Name = "russianToolStripMenuItem1";
            this.russianToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.russianToolStripMenuItem1.Text = "Russian";
            //
            // portugueseToolStripMenuItem1
            //
            this.portugueseToolStripMenuItem1.Image = global::Win.Properties.Resources.Portugal;
            this.portugueseToolStripMenuItem1.Name = "portugueseToolStripMenuItem1";
            this.portugueseToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.portugueseToolStripMenuItem1.Text = "Portuguese";
            //
            // japaneseToolStripMenuItem1
            //
            this.japaneseToolStripMenuItem1.Image = global::Win.Properties.Resources.Japan;
            this.japaneseToolStripMenuItem1.Name = "japaneseToolStripMenuItem1";
            this.japaneseToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.japaneseToolStripMenuItem1.Text = "Japanese";
            //
            // germanToolStripMenuItem1
            //
            this.germanToolStripMenuItem1.Image = global::Win.Properties.Resources.Germany;
            this.germanToolStripMenuItem1.Name = "germanToolStripMenuItem1";
            this.germanToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.germanToolStripMenuItem1.Text = "German";
            //
            // chineseWuToolStripMenuItem1
            //
            this.chineseWuToolStripMenuItem1.Image = global::Win.Properties.Resources.China;
            this.chineseWuToolStripMenuItem1.Name = "chineseWuToolStripMenuItem1";
            this.chineseWuToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.chineseWuToolStripMenuItem1.Text = "Chinese, Wu";
            //
            // javaneseToolStripMenuItem1
            //
            this.javaneseToolStripMenuItem1.Image = global::Win.Properties.Resources.Indonesia;
            this.javaneseToolStripMenuItem1.Name = "javaneseToolStripMenuItem1";
            this.javaneseToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.javaneseToolStripMenuItem1.Text = "Javanese";
            //
            // koreanToolStripMenuItem1
            //
            this.koreanToolStripMenuItem1.Image = global::Win.Properties.Resources.South_Korea;
            this.koreanToolStripMenuItem1.Name = "koreanToolStripMenuItem1";
            this.koreanToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.koreanToolStripMenuItem1.Text = "Korean";
            //
            // frenchToolStripMenuItem1
            //
            this.frenchToolStripMenuItem1.Image = global::Win.Properties.Resources.France;
            this.frenchToolStripMenuItem1.Name = "frenchToolStripMenuItem1";
            this.frenchToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.frenchToolStripMenuItem1.Text = "French";
            //
            // helpToolStripMenuItem2
            //
            this.helpToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem3,
            this.buyNowToolStripMenuItem1,
            this.enterLicenseKeyToolStripMenuItem1,
            this.checkForUpdatesToolStripMenuItem1,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            this.helpToolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.helpToolStripMenuItem2.Text = "Help";
            this.helpToolStripMenuItem2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.helpToolStripMenuItem2_DropDownItemClicked);
            //
            // helpToolStripMenuItem3
            //
            this.helpToolStripMenuItem3.Image = global::Win.Properties.Resources.help_16x16;
            this.helpToolStripMenuItem3.Name = "helpToolStripMenuItem3";
            this.helpToolStripMenuItem3.Size = new System.Drawing.Size(171, 22);
            this.helpToolStripMenuItem3.Text = "Help";
            //
            // buyNowToolStripMenuItem1
            //
            this.buyNowToolStripMenuItem1.Name = "buyNowToolStripMenuItem1";
            this.buyNowToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.buyNowToolStripMenuItem1.Text = "Buy Now";
            //
            // checkForUpdatesToolStripMenuItem1
            //
            this.checkForUpdatesToolStripMenuItem1.Name = "checkForUpdatesToolStripMenuItem1";
            this.checkForUpdatesToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdatesToolStripMenuItem1.Text = "Check for Updates";
            //
            // aboutToolStripMenuItem1
            //
            this.aboutToolStripMenuItem1.Image = global::Win.Properties.Resources.about_16x16;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
            //
            // addSyncPointToolStripMenuItem1
            //
            this.addSyncPointToolStripMenuItem1.Image = global::Win.Properties.Resources.sync_16x16;
            this.addSyncPointToolStripMenuItem1.Name = "addSyncPointToolStripMenuItem1";
            this.addSyncPointToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.addSyncPointToolStripMenuItem1.Text = "Add Sync Relationship";
            //
            // createBackupToolStripMenuItem1
            //
            this.createBackupToolStripMenuItem1.Image = global::Win.Properties.Resources.add_backup_16x16;
            this.createBackupToolStripMenuItem1.Name = "createBackupToolStripMenuItem1";
            this.createBackupToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.createBackupToolStripMenuItem1.Text = "Create Backup";
            //
            // manageBackupsToolStripMenuItem1
            //
            this.manageBackupsToolStripMenuItem1.Image = global::Win.Properties.Resources.manage_backups_16x16;
            this.manageBackupsToolStripMenuItem1.Name = "manageBackupsToolStripMenuItem1";
            this.manageBackupsToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.manageBackupsToolStripMenuItem1.Text = "Manage Backups";
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(189, 6);
            //
            // exitToolStripMenuItem1
            //
            this.exitToolStripMenuItem1.Image = global::Win.Properties.Resources.exit_16x16;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            //
            // sfdProject
            //
            this.sfdProject.Filter = "Auto Clicker Projects *.acp| *.acp";
            //
            // lblUsbDisksCaption
            //
            this.lblUsbDisksCaption.Location = new System.Drawing.Point(12, 27);
            this.lblUsbDisksCaption.Name = "lblUsbDisksCaption";
            this.lblUsbDisksCaption.Size = new System.Drawing.Size(108, 13);
            this.lblUsbDisksCaption.TabIndex = 1;
            this.lblUsbDisksCaption.Text = "Available Flash Drives:";
            //
            // lblSyncPointsPerUsbDiskCaption
            //
            this.lblSyncPointsPerUsbDiskCaption.Location = new System.Drawing.Point(12, 147);
            this.lblSyncPointsPerUsbDiskCaption.Name = "lblSyncPointsPerUsbDiskCaption";
            this.lblSyncPointsPerUsbDiskCaption.Size = new System.Drawing.Size(207, 13);
            this.lblSyncPointsPerUsbDiskCaption.TabIndex = 3;
            this.lblSyncPointsPerUsbDiskCaption.Text = "Sync Relationships on selected Flash Drive:";
            //
            // btnRegister
            //
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.Location = new System.Drawing.Point(727, 340);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(128, 23);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Tag = "";
            this.btnRegister.Text = "Add Sync Relationship";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            //
            // gridSyncPointsPerUsbDisk
            //
            this.gridSyncPointsPerUsbDisk.AllowUserToAddRows = false;
            this.gridSyncPointsPerUsbDisk.AllowUserToDeleteRows = false;
            this.gridSyncPointsPerUsbDisk.AllowUserToResizeRows = false;
            this.gridSyncPointsPerUsbDisk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSyncPointsPerUsbDisk.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSyncPointsPerUsbDisk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSyncPointsPerUsbDisk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSyncPointsPerUsbDisk.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSourcePath,
            this.TargetPath,
            this.Description,
            this.CompletedTime,
            this.Status,
            this.colProgress,
            this.colDetails,
            this.colManualSync,
            this.colDelete,
            this.colBackup});
            this.gridSyncPointsPerUsbDisk.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSyncPointsPerUsbDisk.Location = new System.Drawing.Point(12, 166);
            this.gridSyncPointsPerUsbDisk.Name = "gridSyncPointsPerUsbDisk";
            this.gridSyncPointsPerUsbDisk.RowTemplate.Height = 21;
            this.gridSyncPointsPerUsbDisk.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSyncPointsPerUsbDisk.Size = new System.Drawing.Size(977, 156);
            this.gridSyncPointsPerUsbDisk.TabIndex = 4;
            this.gridSyncPointsPerUsbDisk.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSyncPoint_CellClick);
            this.gridSyncPointsPerUsbDisk.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridSyncPointsPerUsbDisk_DataError);
            this.gridSyncPointsPerUsbDisk.SelectionChanged += new System.EventHandler(this.gridSyncPointsPerUsbDisk_SelectionChanged);
            //
            // colSourcePath
            //
            this.colSourcePath.DataPropertyName = "SourcePath";
            this.colSourcePath.FillWeight = 170F;
            this.colSourcePath.HeaderText = "Flash Drive Sync Folder";
            this.colSourcePath.Name = "colSourcePath";
            this.colSourcePath.ReadOnly = true;
            this.colSourcePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // TargetPath
            //
            this.TargetPath.DataPropertyName = "TargetPath";
            this.TargetPath.FillWeight = 150.6768F;
            this.TargetPath.HeaderText = "Computer Sync Folder";
            this.TargetPath.Name = "TargetPath";
            this.TargetPath.ReadOnly = true;
            this.TargetPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Description
            //
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 90.40609F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // CompletedTime
            //
            this.CompletedTime.DataPropertyName = "LastCompletedDate";
            this.CompletedTime.FillWeight = 135.6091F;
            this.CompletedTime.HeaderText = "Completed On";
            this.CompletedTime.Name = "CompletedTime";
            this.CompletedTime.ReadOnly = true;
            this.CompletedTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Status
            //
            this.Status.DataPropertyName = "SynchronizationStatus";
            this.Status.FillWeight = 80F;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colProgress
            //
            this.colProgress.DataPropertyName = "Progress";
            progressCellStyle.Format = "0 \\%";
            progressCellStyle.NullValue = null;
            this.colProgress.DefaultCellStyle = progressCellStyle;
            this.colProgress.FillWeight = 80F;
            this.colProgress.HeaderText = "Progress";
            this.colProgress.Name = "colProgress";
            this.colProgress.ReadOnly = true;
            this.colProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colDetails
            //
            this.colDetails.FillWeight = 75.33841F;
            this.colDetails.HeaderText = "";
            this.colDetails.Name = "colDetails";
            //
            // colManualSync
            //
            this.colManualSync.FillWeight = 75.33841F;
            this.colManualSync.HeaderText = "";
            this.colManualSync.Name = "colManualSync";
            //
            // colDelete
            //
            this.colDelete.FillWeight = 75.33841F;
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "";
            //
            // colBackup
            //
            this.colBackup.FillWeight = 75F;
            this.colBackup.HeaderText = "";
            this.colBackup.Name = "colBackup";
            //
            // ilbUsbDisks
            //
            this.ilbUsbDisks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ilbUsbDisks.ImageList = this.ilUsbDisks;
            this.ilbUsbDisks.Location = new System.Drawing.Point(12, 46);
            this.ilbUsbDisks.Name = "ilbUsbDisks";
            this.ilbUsbDisks.Size = new System.Drawing.Size(977, 95);
            this.ilbUsbDisks.TabIndex = 2;
            this.ilbUsbDisks.SelectedIndexChanged += new System.EventHandler(this.ilbUsbDisks_SelectedIndexChanged);
            //
            // ilUsbDisks
            //
            this.ilUsbDisks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilUsbDisks.ImageStream")));
            this.ilUsbDisks.TransparentColor = System.Drawing.Color.Transparent;
            this.ilUsbDisks.Images.SetKeyName(0, "usb.ico");
            //
            // niMain
            //
            this.niMain.ContextMenuStrip = this.cmnuTray;
            this.niMain.Icon = ((System.Drawing.Icon)(resources.GetObject("niMain.Icon")));
            this.niMain.Visible = true;
            this.niMain.DoubleClick += new System.EventHandler(this.niMain_DoubleClick);
            //
            // btnManageBackups
            //
            this.btnManageBackups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageBackups.Location = new System.Drawing.Point(861, 340);
            this.btnManageBackups.Name = "btnManageBackups";
            this.btnManageBackups.Size = new System.Drawing.Size(128, 23);
            this.btnManageBackups.TabIndex = 6;
            this.btnManageBackups.Tag = "";
            this.btnManageBackups.Text = "Manage Backups";
            this.btnManageBackups.Click += new System.EventHandler(this.btnManageBackups_Click);
            //
            // enterLicenseKeyToolStripMenuItem
            //
            this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
            this.enterLicenseKeyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.enterLicenseKeyToolStripMenuItem.Text = "Enter License Key";
            //
            // enterLicenseKeyToolStripMenuItem1
            //
            this.enterLicenseKeyToolStripMenuItem1.Name = "enterLicenseKeyToolStripMenuItem1";
            this.enterLicenseKeyToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.enterLicenseKeyToolStripMenuItem1.Text = "Enter License Key";
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 375);
            this.Controls.Add(this.btnManageBackups);
            this.Controls.Add(this.ilbUsbDisks);
            this.Controls.Add(this.gridSyncPointsPerUsbDisk);
            this.Controls.Add(this.lblSyncPointsPerUsbDiskCaption);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblUsbDisksCaption);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1017, 413);
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.cmnuTray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSyncPointsPerUsbDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilbUsbDisks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
