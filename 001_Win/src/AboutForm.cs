/*
 * Shows a fixed-size About dialog: after the designer builds the layout, the constructor fills
 * three labels from Config. OK, or Enter through AcceptButton, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Data;

namespace Win
{
    public class AboutForm : XtraForm
    {
        private LabelControl lblApplication;
        private LabelControl lblCompany;
        private LabelControl lblCompanyUrl;
        private SimpleButton btnOk;

        public AboutForm()
        {
            InitializeComponent();
            lblApplication.Text = Config.ApplicationFullName;
            lblCompany.Text = Config.CompanyName;
            lblCompanyUrl.Text = Config.CompanyUrl;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblApplication = new DevExpress.XtraEditors.LabelControl();
            this.lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.lblCompanyUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblApplication.Location = new Point(12, 12);
            this.lblApplication.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblCompany.Location = new Point(12, 36);
            this.lblCompanyUrl.Location = new Point(12, 56);
            this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnOk.Location = new Point(232, 86);
            this.btnOk.Size = new Size(128, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(372, 121);
            this.Controls.Add(this.lblApplication);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblCompanyUrl);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
