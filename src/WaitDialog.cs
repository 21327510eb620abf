using System.Drawing;
using System.Windows.Forms;

namespace CS_Cutting_Mat_Check_MC3100_WCF
{
	// Says that the program is loading: the server and user dialogs show it on OK, and
	// Form1_Load closes it once the data is loaded.
	public class WaitDialog : Form
	{
		private Label _LblWait;

		internal virtual Label LblWait {
			get { return _LblWait; }
			set { _LblWait = value; }
		}

		public WaitDialog()
		{
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.LblWait = new Label();
			this.SuspendLayout();
			//
			//LblWait
			//
			this.LblWait.Font = new Font("Tahoma", 12, FontStyle.Bold);
			this.LblWait.Location = new Point(10, 20);
			this.LblWait.Name = "LblWait";
			this.LblWait.Size = new Size(200, 25);
			this.LblWait.Text = "Loading, please wait...";
			this.LblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//WaitDialog
			//
			this.ClientSize = new Size(220, 65);
			this.Controls.Add(this.LblWait);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "WaitDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "CS Cutting Material Check";
			this.ResumeLayout(false);
		}
	}
}
