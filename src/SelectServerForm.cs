/*
 * A fixed dialog whose editable combo box starts with Form1.DBServer as its only item and as its
 * text, so the operator can accept the current server or type another. OK stores the trimmed text
 * back into Form1.DBServer; no entry is refused here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CS_Cutting_Mat_Check_MC3100_WCF.My;

namespace CS_Cutting_Mat_Check_MC3100_WCF
{
	// Asks for the server that runs the CS WCF Service. OK sets Form1.DBServer and shows the wait
	// dialog; Cancel makes Form1_Load close the program.
	public class SelectServerForm : Form
	{
		private Label _Label1;

		internal virtual Label Label1 {
			get { return _Label1; }
			set { _Label1 = value; }
		}

		private ComboBox _CbxServer;

		internal virtual ComboBox CbxServer {
			get { return _CbxServer; }
			set { _CbxServer = value; }
		}

		private Button _BtnOK;

		internal virtual Button BtnOK {
			get { return _BtnOK; }
			set {
				System.EventHandler BtnOK_Click_Delegate = BtnOK_Click;
				if (_BtnOK != null) {
					_BtnOK.Click -= BtnOK_Click_Delegate;
				}

				_BtnOK = value;
				if (_BtnOK != null) {
					_BtnOK.Click += BtnOK_Click_Delegate;
				}
			}
		}

		private Button _BtnCancel;

		internal virtual Button BtnCancel {
			get { return _BtnCancel; }
			set {
				System.EventHandler BtnCancel_Click_Delegate = BtnCancel_Click;
				if (_BtnCancel != null) {
					_BtnCancel.Click -= BtnCancel_Click_Delegate;
				}

				_BtnCancel = value;
				if (_BtnCancel != null) {
					_BtnCancel.Click += BtnCancel_Click_Delegate;
				}
			}
		}

		public SelectServerForm()
		{
			// The box is filled on Load, not in the constructor, so it shows Form1.DBServer as it
			// stands when the dialog is shown.
			this.Load += SelectServerForm_Load;
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label1 = new Label();
			this.CbxServer = new ComboBox();
			this.BtnOK = new Button();
			this.BtnCancel = new Button();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Location = new Point(5, 14);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(50, 20);
			this.Label1.Text = "Server";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//CbxServer
			//
			this.CbxServer.DropDownStyle = ComboBoxStyle.DropDown;
			this.CbxServer.Location = new Point(60, 10);
			this.CbxServer.Name = "CbxServer";
			this.CbxServer.Size = new Size(180, 23);
			this.CbxServer.TabIndex = 0;
			//
			//BtnOK
			//
			this.BtnOK.BackColor = Color.Moccasin;
			this.BtnOK.Font = new Font("Tahoma", 12, FontStyle.Bold);
			this.BtnOK.Location = new Point(60, 45);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new Size(85, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			//
			//BtnCancel
			//
			this.BtnCancel.BackColor = Color.Moccasin;
			this.BtnCancel.Font = new Font("Tahoma", 12, FontStyle.Bold);
			this.BtnCancel.Location = new Point(155, 45);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new Size(85, 26);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			//
			//SelectServerForm
			//
			this.ClientSize = new Size(250, 80);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.CbxServer);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "SelectServerForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Select Server";
			this.ResumeLayout(false);
		}

		private void SelectServerForm_Load(object sender, EventArgs e)
		{
			CbxServer.Items.Add(MyProject.Forms.Form1.DBServer);
			CbxServer.Text = MyProject.Forms.Form1.DBServer;
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			// Trimming keeps stray spaces out of the server name, which the service client's Url
			// is later built from.
			MyProject.Forms.Form1.DBServer = CbxServer.Text.Trim();
			MyProject.Forms.WaitDialog.Show();
			this.DialogResult = DialogResult.OK;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
