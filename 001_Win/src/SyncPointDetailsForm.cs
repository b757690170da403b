/*
 * Opens on one sync relationship, given by id and drive letter. On load it checks that the
 * relationship still exists and closes with a message if not. Otherwise it writes the details into
 * a single label. Each button asks SyncPointLogic to toggle the relationship and then calls
 * InitGuiValues, which loads it again, so the label and buttons reflect the state after the change
 * rather than an earlier copy.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Business;
using Data;

namespace Win
{
    /// <summary>
    /// Shows one sync relationship, and pauses/resumes or enables/disables its synchronization.
    /// </summary>
    public class SyncPointDetailsForm : XtraForm
    {
        private Guid _syncPointId;
        private string _driveLetter;

        private Label lblDetails;
        private SimpleButton btnPauseResume;
        private SimpleButton btnEnableDisable;
        private SimpleButton btnClose;

        public SyncPointDetailsForm(Guid syncPointId, string driveLetter)
        {
            InitializeComponent();
            _syncPointId = syncPointId;
            _driveLetter = driveLetter;
        }

        private void SyncPointDetailsForm_Load(object sender, EventArgs e)
        {
            // Without the return, InitGuiValues would run on a relationship that GetById just
            // failed to find.
            if (SyncPointLogic.GetById(_syncPointId) == null)
            {
                MessageBox.Show("Sync Relationship was not found.", Config.ApplicationName);
                Close();
                return;
            }
            InitGuiValues();
        }

        private void btnPauseResume_Click(object sender, EventArgs e)
        {
            SyncPointLogic.PauseResume(_syncPointId);
            InitGuiValues();
        }

        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            SyncPointLogic.EnableDisable(_syncPointId, _driveLetter);
            InitGuiValues();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitGuiValues()
        {
            SyncPoint syncPoint = SyncPointLogic.GetById(_syncPointId);
            // The flash drive folder is the drive letter joined with the relative source path: E:\
            // and Backup\Docs show as E:\Backup\Docs. A rooted SourcePath is returned unchanged by
            // Path.Combine.
            lblDetails.Text = string.Format(
                "Description: {0}\r\nFlash Drive Sync Folder: {1}\r\nComputer Sync Folder: {2}\r\n" +
                "Last completed: {3}\r\nStatus: {4}\r\nEnabled: {5}",
                syncPoint.Description,
                Path.Combine(_driveLetter, syncPoint.SourcePath),
                syncPoint.TargetPath,
                syncPoint.LastCompletedDate,
                SynchronizationLogic.GetSynchronizationStatus(_syncPointId),
                syncPoint.IsEnabled ? "Yes" : "No");
            // Pause and resume apply only to an enabled relationship, so that button is greyed out
            // while disabled. The other button's caption names the action that a click will
            // perform.
            btnPauseResume.Enabled = syncPoint.IsEnabled;
            btnEnableDisable.Text = syncPoint.IsEnabled ? "Disable" : "Enable";
        }

        private void InitializeComponent()
        {
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnPauseResume = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnableDisable = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblDetails.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblDetails.Location = new Point(12, 12);
            this.lblDetails.Size = new Size(476, 100);
            this.btnPauseResume.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnPauseResume.Location = new Point(90, 126);
            this.btnPauseResume.Size = new Size(128, 23);
            this.btnPauseResume.Text = "Pause / Resume";
            this.btnPauseResume.Click += new EventHandler(this.btnPauseResume_Click);
            this.btnEnableDisable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnEnableDisable.Location = new Point(226, 126);
            this.btnEnableDisable.Size = new Size(128, 23);
            this.btnEnableDisable.Click += new EventHandler(this.btnEnableDisable_Click);
            this.btnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnClose.Location = new Point(362, 126);
            this.btnClose.Size = new Size(128, 23);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(502, 161);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.btnPauseResume);
            this.Controls.Add(this.btnEnableDisable);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new Size(518, 199);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sync Relationship Details";
            this.Load += new EventHandler(this.SyncPointDetailsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
