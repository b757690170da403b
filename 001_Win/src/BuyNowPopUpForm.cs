/*
 * Shows a fixed-size first-run dialog with three radio choices, with the trial preselected. OK
 * closes it, and the closing handler turns the checked choice into a value on the shared
 * Data.Context.FirstRunAction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Win
{
	public class BuyNowPopUpForm : Form
	{
		private IContainer components;

		private RadioButton rbBuyNow;

		private DevExpress.XtraEditors.LabelControl lblTitle;

		private RadioButton rbEnterLicense;

		private RadioButton rbTryNow;

		private DevExpress.XtraEditors.SimpleButton btnOk;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Win.BuyNowPopUpForm));
			this.rbBuyNow = new RadioButton();
			this.lblTitle = new DevExpress.XtraEditors.LabelControl();
			this.rbEnterLicense = new RadioButton();
			this.rbTryNow = new RadioButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			base.SuspendLayout();
			this.rbBuyNow.AutoSize = true;
			this.rbBuyNow.Location = new Point(12, 31);
			this.rbBuyNow.Name = "rbBuyNow";
			this.rbBuyNow.Size = new Size(66, 17);
			this.rbBuyNow.TabIndex = 8;
			this.rbBuyNow.Text = "Buy now";
			this.rbBuyNow.UseVisualStyleBackColor = true;
			this.lblTitle.Location = new Point(12, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(163, 13);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "Thank you for installing ZENBERA Flash Drive Sync!";
			this.rbEnterLicense.AutoSize = true;
			this.rbEnterLicense.Location = new Point(12, 77);
			this.rbEnterLicense.Name = "rbEnterLicense";
			this.rbEnterLicense.Size = new Size(139, 17);
			this.rbEnterLicense.TabIndex = 10;
			this.rbEnterLicense.Text = "Enter purchased license";
			this.rbEnterLicense.UseVisualStyleBackColor = true;
			this.rbTryNow.AutoSize = true;
			this.rbTryNow.Checked = true;
			this.rbTryNow.Location = new Point(12, 54);
			this.rbTryNow.Name = "rbTryNow";
			this.rbTryNow.Size = new Size(112, 17);
			this.rbTryNow.TabIndex = 11;
			this.rbTryNow.TabStop = true;
			this.rbTryNow.Text = "Try now (14 days) ";
			this.rbTryNow.UseVisualStyleBackColor = true;
			this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnOk.Location = new Point(207, 124);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(128, 23);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(372, 181);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.rbTryNow);
			base.Controls.Add(this.rbEnterLicense);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.rbBuyNow);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MaximumSize = new Size(388, 219);
			base.MinimumSize = new Size(388, 219);
			base.Name = "BuyNowPopUpForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Thank you for installing ZENBERA Flash Drive Sync! ";
			base.FormClosing += new FormClosingEventHandler(this.BuyNowPopUpForm_FormClosing);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public BuyNowPopUpForm()
		{
			this.InitializeComponent();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void BuyNowPopUpForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a UserClosing close records a choice. When the trial option is checked, neither
			// branch runs, so FirstRunAction keeps its earlier value.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (this.rbBuyNow.Checked)
				{
					Data.Context.FirstRunAction = Data.FirstRunActionEnum.BuyNow;
				}
				if (this.rbEnterLicense.Checked)
				{
					Data.Context.FirstRunAction = Data.FirstRunActionEnum.EnterLicense;
				}
			}
		}
	}
}
