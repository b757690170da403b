using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Win
{
	public class EventListForm : XtraForm
	{
		private IContainer components;

		private SimpleButton btnClose;

		private DataGridView gridEvent;

		private DataGridViewTextBoxColumn colType;

		private DataGridViewTextBoxColumn colMessage;

		private LabelControl lblMainMessage;

		private List<Data.Event> _events;

		private string _mainMessage;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Win.EventListForm));
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.gridEvent = new DataGridView();
			this.colType = new DataGridViewTextBoxColumn();
			this.colMessage = new DataGridViewTextBoxColumn();
			this.lblMainMessage = new DevExpress.XtraEditors.LabelControl();
			((ISupportInitialize)this.gridEvent).BeginInit();
			base.SuspendLayout();
			this.btnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnClose.Location = new Point(473, 228);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(128, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Tag = "";
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.gridEvent.AllowUserToAddRows = false;
			this.gridEvent.AllowUserToDeleteRows = false;
			this.gridEvent.AllowUserToResizeRows = false;
			this.gridEvent.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.gridEvent.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridEvent.BorderStyle = BorderStyle.None;
			this.gridEvent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridEvent.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colType,
				this.colMessage
			});
			this.gridEvent.EditMode = DataGridViewEditMode.EditOnEnter;
			this.gridEvent.Location = new Point(12, 53);
			this.gridEvent.Name = "gridEvent";
			this.gridEvent.RowTemplate.Height = 21;
			this.gridEvent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gridEvent.Size = new Size(589, 169);
			this.gridEvent.TabIndex = 13;
			this.colType.DataPropertyName = "TypeStr";
			this.colType.FillWeight = 40f;
			this.colType.HeaderText = "Type";
			this.colType.Name = "colType";
			this.colType.ReadOnly = true;
			this.colType.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colMessage.DataPropertyName = "Message";
			this.colMessage.FillWeight = 150.6768f;
			this.colMessage.HeaderText = "Message";
			this.colMessage.Name = "colMessage";
			this.colMessage.ReadOnly = true;
			this.colMessage.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.lblMainMessage.Location = new Point(12, 12);
			this.lblMainMessage.Name = "lblMainMessage";
			this.lblMainMessage.Size = new Size(67, 13);
			this.lblMainMessage.TabIndex = 14;
			this.lblMainMessage.Text = "Main message";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(613, 263);
			base.Controls.Add(this.lblMainMessage);
			base.Controls.Add(this.gridEvent);
			base.Controls.Add(this.btnClose);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new Size(629, 301);
			base.Name = "EventListForm";
			this.Text = "Events";
			base.Load += new EventHandler(this.EventListForm_Load);
			((ISupportInitialize)this.gridEvent).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public EventListForm(List<Data.Event> events, string mainMessage)
		{
			this.InitializeComponent();
			this._events = events;
			this._mainMessage = mainMessage;
			this.gridEvent.AutoGenerateColumns = false;
		}

		private void EventListForm_Load(object sender, EventArgs e)
		{
			// The list is bound as it stands; since a List raises no change events, later edits to
			// it won't refresh the grid.
			this.gridEvent.DataSource = this._events;
			this.lblMainMessage.Text = this._mainMessage;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}
	}
}
