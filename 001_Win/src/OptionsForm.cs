/*
 * Shows and edits the application's shared options in a dialog. On load, the controls are filled
 * from the saved settings. Reset to Default refills them from a fresh default set, and Cancel
 * closes without writing anything. Apply first checks the two number boxes. Only if both parse
 * does it copy every control into the shared options, save them, update the controller's taskbar
 * setting and close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Win
{
    public class OptionsForm : DevExpress.XtraEditors.XtraForm
    {

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton btnCancel;

        private DevExpress.XtraEditors.SimpleButton btnApply;

        private DevExpress.XtraEditors.SimpleButton btnReset;

        private DevExpress.XtraEditors.CheckEdit ceIsAlwaysInTray;

        private DevExpress.XtraEditors.CheckEdit ceShowRegisterForm;

        /// <summary>
        /// Number of seconds, typed as text and read back with int.TryParse in btnApply_Click.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSyncPointSleepTimeout;

        private DevExpress.XtraEditors.LabelControl lblSyncPointSleepTimeout;

        private DevExpress.XtraEditors.CheckEdit ceEnableSound;

        private DevExpress.XtraEditors.CheckEdit ceEnableTooltipNotifier;

        private DevExpress.XtraEditors.CheckEdit ceCheckForUpdates;

        private DevExpress.XtraEditors.LabelControl lblSuggestToBackupEveryNDays;

        /// <summary>
        /// Number of days, kept as text in the same way as the seconds box.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSuggestToBackupEveryNDays;

        public OptionsForm()
        {
            InitializeComponent();
            // While tray-only mode is on, this dialog stays out of the taskbar too. It is set
            // before the handle exists, because a change after that makes a new handle on Mono.
            ShowInTaskbar = !Data.Options.Instance.IsAlwaysInTray;
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so every opening of the dialog shows the settings
            // as currently stored.
            InitGuiValues(Data.Options.Instance);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The regex mask limits each box to one to four digits, so a parsed value falls
            // between 0 and 9999 and cannot overflow. The mask lets a box be emptied: that is
            // refused here, before any option is changed, and the dialog stays open.
            int syncPointSleepTimeout, suggestToBackupEveryNDays;
            if (!int.TryParse(txtSyncPointSleepTimeout.Text, out syncPointSleepTimeout) || !int.TryParse(txtSuggestToBackupEveryNDays.Text, out suggestToBackupEveryNDays))
            {
                MessageBox.Show("Both timeouts are required fields.", Data.Config.ApplicationName);
                return;
            }
            // No option is assigned until both parses have passed, so a refused Apply leaves the
            // shared options unchanged.
            Data.Options.Instance.IsAlwaysInTray = this.ceIsAlwaysInTray.Checked;
            Data.Options.Instance.IsAutoRegister = this.ceShowRegisterForm.Checked;
            Data.Options.Instance.EnableSound = this.ceEnableSound.Checked;
            Data.Options.Instance.EnableTooltipNotifier = this.ceEnableTooltipNotifier.Checked;
            Data.Options.Instance.CheckForUpdates = this.ceCheckForUpdates.Checked;
            Data.Options.Instance.SyncPointSleepTimeout = syncPointSleepTimeout;
            Data.Options.Instance.SuggestToBackupEveryNDays = suggestToBackupEveryNDays;
            // Save runs only after all seven values have been assigned.
            Data.Options.Instance.Save();

            // The owning controller is told separately because this form's own ShowInTaskbar was
            // set only once, when the form was made.
            Controller.SetShowInTaskbar(!Data.Options.Instance.IsAlwaysInTray);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the options here, so all edits are dropped, including a Reset.
            this.Close();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the controls change; defaults are stored only if Apply is pressed afterwards.
            InitGuiValues(Data.Options.DefaultInit());
        }

        private void InitGuiValues(Data.Options options)
        {
            // Both Load and Reset use this method, so the two paths fill the same seven controls.
            // Numbers become plain decimal text, so 30 shows as "30".
            this.ceIsAlwaysInTray.Checked = options.IsAlwaysInTray;
            this.ceShowRegisterForm.Checked = options.IsAutoRegister;
            this.ceEnableSound.Checked = options.EnableSound;
            this.ceEnableTooltipNotifier.Checked = options.EnableTooltipNotifier;
            this.ceCheckForUpdates.Checked = options.CheckForUpdates;
            this.txtSyncPointSleepTimeout.Text = options.SyncPointSleepTimeout.ToString();
            this.txtSuggestToBackupEveryNDays.Text = options.SuggestToBackupEveryNDays.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// BeginInit and EndInit bracket each editor's property setup. This is also where the Load
        /// and button Click handlers are attached, so a handler left out here never runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.ceIsAlwaysInTray = new DevExpress.XtraEditors.CheckEdit();
            this.ceShowRegisterForm = new DevExpress.XtraEditors.CheckEdit();
            this.txtSyncPointSleepTimeout = new DevExpress.XtraEditors.TextEdit();
            this.lblSyncPointSleepTimeout = new DevExpress.XtraEditors.LabelControl();
            this.ceEnableSound = new DevExpress.XtraEditors.CheckEdit();
            this.ceEnableTooltipNotifier = new DevExpress.XtraEditors.CheckEdit();
            this.ceCheckForUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.lblSuggestToBackupEveryNDays = new DevExpress.XtraEditors.LabelControl();
            this.txtSuggestToBackupEveryNDays = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsAlwaysInTray.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRegisterForm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncPointSleepTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableSound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableTooltipNotifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckForUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuggestToBackupEveryNDays.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(339, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(205, 227);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(128, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Tag = "";
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(12, 227);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(128, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.Tag = "";
            this.btnReset.Text = "Reset to Default";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // ceIsAlwaysInTray
            // 
            this.ceIsAlwaysInTray.Location = new System.Drawing.Point(12, 12);
            this.ceIsAlwaysInTray.Name = "ceIsAlwaysInTray";
            this.ceIsAlwaysInTray.Properties.Caption = "Always in Tray";
            this.ceIsAlwaysInTray.Size = new System.Drawing.Size(261, 19);
            this.ceIsAlwaysInTray.TabIndex = 0;
            // 
            // ceShowRegisterForm
            // 
            this.ceShowRegisterForm.AutoSizeInLayoutControl = true;
            this.ceShowRegisterForm.Location = new System.Drawing.Point(12, 37);
            this.ceShowRegisterForm.Name = "ceShowRegisterForm";
            this.ceShowRegisterForm.Properties.Caption = "Suggest to register new flash drives if detected";
            this.ceShowRegisterForm.Size = new System.Drawing.Size(321, 19);
            this.ceShowRegisterForm.TabIndex = 1;
            // 
            // txtSyncPointSleepTimeout
            // 
            this.txtSyncPointSleepTimeout.Location = new System.Drawing.Point(14, 134);
            this.txtSyncPointSleepTimeout.Name = "txtSyncPointSleepTimeout";
            this.txtSyncPointSleepTimeout.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSyncPointSleepTimeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSyncPointSleepTimeout.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtSyncPointSleepTimeout.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSyncPointSleepTimeout.Properties.Mask.ShowPlaceHolders = false;
            this.txtSyncPointSleepTimeout.Properties.MaxLength = 4;
            this.txtSyncPointSleepTimeout.Size = new System.Drawing.Size(36, 20);
            this.txtSyncPointSleepTimeout.TabIndex = 5;
            // 
            // lblSyncPointSleepTimeout
            // 
            this.lblSyncPointSleepTimeout.Location = new System.Drawing.Point(56, 137);
            this.lblSyncPointSleepTimeout.Name = "lblSyncPointSleepTimeout";
            this.lblSyncPointSleepTimeout.Size = new System.Drawing.Size(302, 13);
            this.lblSyncPointSleepTimeout.TabIndex = 6;
            this.lblSyncPointSleepTimeout.Text = "Default timeout between consecutive syncronizations, seconds";
            // 
            // ceEnableSound
            // 
            this.ceEnableSound.Location = new System.Drawing.Point(12, 62);
            this.ceEnableSound.Name = "ceEnableSound";
            this.ceEnableSound.Properties.Caption = "Play sound while notifying";
            this.ceEnableSound.Size = new System.Drawing.Size(298, 19);
            this.ceEnableSound.TabIndex = 2;
            // 
            // ceEnableTooltipNotifier
            // 
            this.ceEnableTooltipNotifier.Location = new System.Drawing.Point(12, 87);
            this.ceEnableTooltipNotifier.Name = "ceEnableTooltipNotifier";
            this.ceEnableTooltipNotifier.Properties.Caption = "Duplicate messages in tooltip";
            this.ceEnableTooltipNotifier.Size = new System.Drawing.Size(298, 19);
            this.ceEnableTooltipNotifier.TabIndex = 3;
            // 
            // ceCheckForUpdates
            // 
            this.ceCheckForUpdates.Location = new System.Drawing.Point(12, 112);
            this.ceCheckForUpdates.Name = "ceCheckForUpdates";
            this.ceCheckForUpdates.Properties.Caption = "Automatically check for updates";
            this.ceCheckForUpdates.Size = new System.Drawing.Size(321, 19);
            this.ceCheckForUpdates.TabIndex = 4;
            // 
            // lblSuggestToBackupEveryNDays
            // 
            this.lblSuggestToBackupEveryNDays.Location = new System.Drawing.Point(56, 165);
            this.lblSuggestToBackupEveryNDays.Name = "lblSuggestToBackupEveryNDays";
            this.lblSuggestToBackupEveryNDays.Size = new System.Drawing.Size(305, 13);
            this.lblSuggestToBackupEveryNDays.TabIndex = 8;
            this.lblSuggestToBackupEveryNDays.Text = "Timeout between suggesting to backup Sync Relationship, days";
            // 
            // txtSuggestToBackupEveryNDays
            // 
            this.txtSuggestToBackupEveryNDays.Location = new System.Drawing.Point(14, 162);
            this.txtSuggestToBackupEveryNDays.Name = "txtSuggestToBackupEveryNDays";
            this.txtSuggestToBackupEveryNDays.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSuggestToBackupEveryNDays.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSuggestToBackupEveryNDays.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtSuggestToBackupEveryNDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSuggestToBackupEveryNDays.Properties.Mask.ShowPlaceHolders = false;
            this.txtSuggestToBackupEveryNDays.Properties.MaxLength = 4;
            this.txtSuggestToBackupEveryNDays.Size = new System.Drawing.Size(36, 20);
            this.txtSuggestToBackupEveryNDays.TabIndex = 7;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 262);
            this.Controls.Add(this.lblSuggestToBackupEveryNDays);
            this.Controls.Add(this.txtSuggestToBackupEveryNDays);
            this.Controls.Add(this.ceCheckForUpdates);
            this.Controls.Add(this.ceEnableTooltipNotifier);
            this.Controls.Add(this.ceEnableSound);
            this.Controls.Add(this.lblSyncPointSleepTimeout);
            this.Controls.Add(this.txtSyncPointSleepTimeout);
            this.Controls.Add(this.ceShowRegisterForm);
            this.Controls.Add(this.ceIsAlwaysInTray);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(485, 290);
            this.Name = "OptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ceIsAlwaysInTray.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRegisterForm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncPointSleepTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableSound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableTooltipNotifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckForUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuggestToBackupEveryNDays.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
