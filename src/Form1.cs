/*
 * Runs a handheld-scanner check that compares a cutting plan with the material, master list entry
 * or semi-finished packs scanned against it, then submits the result to a web service. On load the
 * form picks a server, fetches users, plans, master list and pack data into DataTables, and asks
 * for a user. Barcode1_OnRead and the Enter-key handlers then drive the same flow: first a
 * planning number, then either a cut-material number plus an optional master-list ID, or a list of
 * packs to scan. State, the focused text box and the process digits parsed from the plan scan
 * decide which step runs. BtnSubmit_Click sends the result, and ClearControl resets everything for
 * the next plan.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Barcode;
using CS_Cutting_Mat_Check_MC3100_WCF.My;
using CS_Cutting_Mat_Check_MC3100_WCF.CSWCFService;

namespace CS_Cutting_Mat_Check_MC3100_WCF
{
	/// <summary>
	/// Each control property below wraps a private field, and those with event handlers detach the
	/// handler from the old control and attach it to the new one in the setter, so the assignments
	/// in InitializeComponent are what wire the events.
	/// </summary>
	public class Form1 : Form
	{
		private System.ComponentModel.IContainer components;
		private Label _LblServer;

		internal virtual Label LblServer {
			get { return _LblServer; }
			set { _LblServer = value; }
		}

		private Label _LblUserID;

		internal virtual Label LblUserID {
			get { return _LblUserID; }
			set { _LblUserID = value; }
		}

		private Label _Label7;

		internal virtual Label Label7 {
			get { return _Label7; }
			set { _Label7 = value; }
		}

		private Panel _PnlSemi;

		internal virtual Panel PnlSemi {
			get { return _PnlSemi; }
			set { _PnlSemi = value; }
		}

		private DataGrid _DataGrid1;

		internal virtual DataGrid DataGrid1 {
			get { return _DataGrid1; }
			set { _DataGrid1 = value; }
		}

		private DataGridTableStyle _DataGridTableStyle1;

		internal virtual DataGridTableStyle DataGridTableStyle1 {
			get { return _DataGridTableStyle1; }
			set { _DataGridTableStyle1 = value; }
		}

		private DataGridTextBoxColumn _DataGridTextBoxColumn1;

		internal virtual DataGridTextBoxColumn DataGridTextBoxColumn1 {
			get { return _DataGridTextBoxColumn1; }
			set { _DataGridTextBoxColumn1 = value; }
		}

		private DataGridTextBoxColumn _DataGridTextBoxColumn2;

		internal virtual DataGridTextBoxColumn DataGridTextBoxColumn2 {
			get { return _DataGridTextBoxColumn2; }
			set { _DataGridTextBoxColumn2 = value; }
		}

		private DataGridTextBoxColumn _DataGridTextBoxColumn3;

		internal virtual DataGridTextBoxColumn DataGridTextBoxColumn3 {
			get { return _DataGridTextBoxColumn3; }
			set { _DataGridTextBoxColumn3 = value; }
		}

		private Label _LblSemiStatus;

		internal virtual Label LblSemiStatus {
			get { return _LblSemiStatus; }
			set { _LblSemiStatus = value; }
		}

		private Label _LblMasterListStatus;

		internal virtual Label LblMasterListStatus {
			get { return _LblMasterListStatus; }
			set { _LblMasterListStatus = value; }
		}

		private Label _Label12;

		internal virtual Label Label12 {
			get { return _Label12; }
			set { _Label12 = value; }
		}

		private Button _BtnSubmit;

		/// <summary>
		/// Assigning a new button moves the Click handler to it, so BtnSubmit_Click stays attached
		/// to whichever button this property holds.
		/// </summary>
		internal virtual Button BtnSubmit {
			get { return _BtnSubmit; }
			set {
				System.EventHandler BtnSubmit_Click_Delegate = BtnSubmit_Click;
				if (_BtnSubmit != null) {
					_BtnSubmit.Click -= BtnSubmit_Click_Delegate;
				}

				_BtnSubmit = value;
				if (_BtnSubmit != null) {
					_BtnSubmit.Click += BtnSubmit_Click_Delegate;
				}
			}
		}

		private Label _Label8;

		internal virtual Label Label8 {
			get { return _Label8; }
			set { _Label8 = value; }
		}

		private TextBox _TbxMasterID;

		/// <summary>
		/// The KeyDown handler is attached here, so typing a master ID and pressing Enter reaches
		/// TbxMasterID_KeyDown.
		/// </summary>
		internal virtual TextBox TbxMasterID {
			get { return _TbxMasterID; }
			set {
				System.Windows.Forms.KeyEventHandler TbxMasterID_KeyDown_Delegate = TbxMasterID_KeyDown;
				if (_TbxMasterID != null) {
					_TbxMasterID.KeyDown -= TbxMasterID_KeyDown_Delegate;
				}

				_TbxMasterID = value;
				if (_TbxMasterID != null) {
					_TbxMasterID.KeyDown += TbxMasterID_KeyDown_Delegate;
				}
			}
		}

		private Label _Label11;

		internal virtual Label Label11 {
			get { return _Label11; }
			set { _Label11 = value; }
		}

		private TextBox _TbxMasterMatSpec;

		internal virtual TextBox TbxMasterMatSpec {
			get { return _TbxMasterMatSpec; }
			set { _TbxMasterMatSpec = value; }
		}

		private System.Data.DataSet _DataSet1;

		internal virtual System.Data.DataSet DataSet1 {
			get { return _DataSet1; }
			set { _DataSet1 = value; }
		}

		private Button _BtnClear;

		internal virtual Button BtnClear {
			get { return _BtnClear; }
			set {
				System.EventHandler BtnClear_Click_Delegate = BtnClear_Click;
				if (_BtnClear != null) {
					_BtnClear.Click -= BtnClear_Click_Delegate;
				}

				_BtnClear = value;
				if (_BtnClear != null) {
					_BtnClear.Click += BtnClear_Click_Delegate;
				}
			}
		}

		private System.Data.DataTable _DataTable1;

		internal virtual System.Data.DataTable DataTable1 {
			get { return _DataTable1; }
			set { _DataTable1 = value; }
		}

		private System.Data.DataColumn _DataColumn1;

		internal virtual System.Data.DataColumn DataColumn1 {
			get { return _DataColumn1; }
			set { _DataColumn1 = value; }
		}

		private System.Data.DataColumn _DataColumn2;

		internal virtual System.Data.DataColumn DataColumn2 {
			get { return _DataColumn2; }
			set { _DataColumn2 = value; }
		}

		private Panel _Panel1;

		internal virtual Panel Panel1 {
			get { return _Panel1; }
			set { _Panel1 = value; }
		}

		private Label _Label3;

		internal virtual Label Label3 {
			get { return _Label3; }
			set { _Label3 = value; }
		}

		private Label _Label4;

		internal virtual Label Label4 {
			get { return _Label4; }
			set { _Label4 = value; }
		}

		private Label _Label2;

		internal virtual Label Label2 {
			get { return _Label2; }
			set { _Label2 = value; }
		}

		private Label _Label1;

		internal virtual Label Label1 {
			get { return _Label1; }
			set { _Label1 = value; }
		}

		private TextBox _TbxPlanMill;

		internal virtual TextBox TbxPlanMill {
			get { return _TbxPlanMill; }
			set { _TbxPlanMill = value; }
		}

		private TextBox _TbxPlanPartCode;

		internal virtual TextBox TbxPlanPartCode {
			get { return _TbxPlanPartCode; }
			set { _TbxPlanPartCode = value; }
		}

		private TextBox _TbxPlanMatSpec;

		internal virtual TextBox TbxPlanMatSpec {
			get { return _TbxPlanMatSpec; }
			set { _TbxPlanMatSpec = value; }
		}

		private TextBox _TbxPlanMatNo;

		internal virtual TextBox TbxPlanMatNo {
			get { return _TbxPlanMatNo; }
			set { _TbxPlanMatNo = value; }
		}

		private TextBox _TbxPlanNo;

		/// <summary>
		/// Wires Enter on the planning number box to TbxPlanNo_KeyDown, the typed-in alternative to
		/// scanning.
		/// </summary>
		internal virtual TextBox TbxPlanNo {
			get { return _TbxPlanNo; }
			set {
				System.Windows.Forms.KeyEventHandler TbxPlanNo_KeyDown_Delegate = TbxPlanNo_KeyDown;
				if (_TbxPlanNo != null) {
					_TbxPlanNo.KeyDown -= TbxPlanNo_KeyDown_Delegate;
				}

				_TbxPlanNo = value;
				if (_TbxPlanNo != null) {
					_TbxPlanNo.KeyDown += TbxPlanNo_KeyDown_Delegate;
				}
			}
		}

		private Label _Label5;

		internal virtual Label Label5 {
			get { return _Label5; }
			set { _Label5 = value; }
		}

		private TextBox _TbxMasterPartCode;

		internal virtual TextBox TbxMasterPartCode {
			get { return _TbxMasterPartCode; }
			set { _TbxMasterPartCode = value; }
		}

		private Label _Label10;

		internal virtual Label Label10 {
			get { return _Label10; }
			set { _Label10 = value; }
		}

		private Label _LblStatus;

		internal virtual Label LblStatus {
			get { return _LblStatus; }
			set { _LblStatus = value; }
		}

		private TextBox _TbxCuttingMatNo;

		/// <summary>
		/// Wires Enter on the cut-material box to TbxCuttingMatNo_KeyDown.
		/// </summary>
		internal virtual TextBox TbxCuttingMatNo {
			get { return _TbxCuttingMatNo; }
			set {
				System.Windows.Forms.KeyEventHandler TbxCuttingMatNo_KeyDown_Delegate = TbxCuttingMatNo_KeyDown;
				if (_TbxCuttingMatNo != null) {
					_TbxCuttingMatNo.KeyDown -= TbxCuttingMatNo_KeyDown_Delegate;
				}

				_TbxCuttingMatNo = value;
				if (_TbxCuttingMatNo != null) {
					_TbxCuttingMatNo.KeyDown += TbxCuttingMatNo_KeyDown_Delegate;
				}
			}
		}

		private TextBox _TbxMasterMill;

		internal virtual TextBox TbxMasterMill {
			get { return _TbxMasterMill; }
			set { _TbxMasterMill = value; }
		}

		private Label _Label9;

		internal virtual Label Label9 {
			get { return _Label9; }
			set { _Label9 = value; }
		}

		private Panel _PnlMasterList;

		internal virtual Panel PnlMasterList {
			get { return _PnlMasterList; }
			set { _PnlMasterList = value; }
		}

		private Panel _PnlCuttingNo;

		internal virtual Panel PnlCuttingNo {
			get { return _PnlCuttingNo; }
			set { _PnlCuttingNo = value; }
		}

		private Label _Label6;

		internal virtual Label Label6 {
			get { return _Label6; }
			set { _Label6 = value; }
		}

		private Barcode.Barcode _Barcode1;

		/// <summary>
		/// The scanner's OnRead event is attached here, so every scan reaches Barcode1_OnRead once
		/// the scanner is enabled.
		/// </summary>
		internal virtual Barcode.Barcode Barcode1 {
			get { return _Barcode1; }
			set {
				Barcode.Barcode.ScannerReadEventHandler Barcode1_OnRead_Delegate = Barcode1_OnRead;
				if (_Barcode1 != null) {
					_Barcode1.OnRead -= Barcode1_OnRead_Delegate;
				}

				_Barcode1 = value;
				if (_Barcode1 != null) {
					_Barcode1.OnRead += Barcode1_OnRead_Delegate;
				}
			}
		}

		/// <summary>
		/// The service proxy's Url is set in Form1_Load before any call, so it must not be used
		/// earlier.
		/// </summary>
		private CSWCFService.CS_WCF_Service WCFclient = new CSWCFService.CS_WCF_Service();
		/// <summary>
		/// Replaced by GetData, which keys it on PLANNING_NO so Rows.Find can look up a plan by its
		/// number.
		/// </summary>
		private System.Data.DataTable DT_PlanningData = new System.Data.DataTable();
		/// <summary>
		/// Replaced by GetData and keyed on PART_CODE; it is searched both with the plan's part
		/// code and with the key taken from a scanned master ID.
		/// </summary>
		private System.Data.DataTable DT_MasterList = new System.Data.DataTable();
		/// <summary>
		/// Has no key set, so lookups walk its rows and take the first row matching both planning
		/// number and item process.
		/// </summary>
		private System.Data.DataTable DT_SEMIData = new System.Data.DataTable();
		/// <summary>
		/// Holds the packs expected for the current plan, keyed on SEMI_NO and bound to DataGrid1,
		/// so status changes show in the grid.
		/// </summary>
		private System.Data.DataTable DT_SEMI = new System.Data.DataTable();
		private List<string> SEMI_Col = new List<string>();
		/// <summary>
		/// Either "INPUT_PLANNO" or "INPUT_SEMI_NO"; Barcode1_OnRead branches on it, and
		/// ClearControl and Form1_Load set it back to "INPUT_PLANNO".
		/// </summary>
		private string State = "INPUT_PLANNO";
		/// <summary>
		/// The last full plan scan, kept so TbxPlanNo_KeyDown can parse process digits from it when
		/// the number is typed instead.
		/// </summary>
		private string CUTTINGNO = "";
		/// <summary>
		/// Item process and total process are single characters from the plan scan; when they are
		/// equal the plan goes to the cut-material check, otherwise to the pack check.
		/// </summary>
		private string ITEMPROCESS = "";
		private string TOTALPROCESS = "";
		/// <summary>
		/// Read in Form1_Load after the server dialog closes, to build the service URL and to fill
		/// LblServer.
		/// </summary>
		public string DBServer = "WIN2016";
		public string DBName = "AlviRex_WELLGROW";
		/// <summary>
		/// Copied into LblUserID on load; BtnSubmit_Click sends the label's text, not this field.
		/// </summary>
		public string UserID = "";
		/// <summary>
		/// GetUserList appends the ID column of each user row here and never clears it.
		/// </summary>
		public ArrayList UserList = new ArrayList();

		/// <summary>
		/// Load and Closed are hooked before InitializeComponent, and Load only fires later when
		/// the form is first shown.
		/// </summary>
		public Form1()
		{
			this.Closed += Form1_Closed;
			this.Load += Form1_Load;
			InitializeComponent();
		}

		/// <summary>
		/// Starts the message loop on the shared form instance that MyProject.Forms holds.
		/// </summary>
		public static void Main()
		{
			Application.Run(MyProject.Forms.Form1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.LblServer = new Label();
			this.LblUserID = new Label();
			this.Label7 = new Label();
			this.PnlSemi = new Panel();
			this.DataGrid1 = new DataGrid();
			this.DataGridTableStyle1 = new DataGridTableStyle();
			this.DataGridTextBoxColumn1 = new DataGridTextBoxColumn();
			this.DataGridTextBoxColumn2 = new DataGridTextBoxColumn();
			this.DataGridTextBoxColumn3 = new DataGridTextBoxColumn();
			this.LblSemiStatus = new Label();
			this.LblMasterListStatus = new Label();
			this.Label12 = new Label();
			this.BtnSubmit = new Button();
			this.Label8 = new Label();
			this.TbxMasterID = new TextBox();
			this.Label11 = new Label();
			this.TbxMasterMatSpec = new TextBox();
			this.DataSet1 = new System.Data.DataSet();
			this.BtnClear = new Button();
			this.DataTable1 = new System.Data.DataTable();
			this.DataColumn1 = new System.Data.DataColumn();
			this.DataColumn2 = new System.Data.DataColumn();
			this.Panel1 = new Panel();
			this.Label3 = new Label();
			this.Label4 = new Label();
			this.Label2 = new Label();
			this.Label1 = new Label();
			this.TbxPlanMill = new TextBox();
			this.TbxPlanPartCode = new TextBox();
			this.TbxPlanMatSpec = new TextBox();
			this.TbxPlanMatNo = new TextBox();
			this.TbxPlanNo = new TextBox();
			this.Label5 = new Label();
			this.TbxMasterPartCode = new TextBox();
			this.Label10 = new Label();
			this.LblStatus = new Label();
			this.TbxCuttingMatNo = new TextBox();
			this.TbxMasterMill = new TextBox();
			this.Label9 = new Label();
			this.PnlMasterList = new Panel();
			this.PnlCuttingNo = new Panel();
			this.Label6 = new Label();
			this.Barcode1 = new Barcode.Barcode();
			this.PnlSemi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DataSet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DataTable1).BeginInit();
			this.Panel1.SuspendLayout();
			this.PnlMasterList.SuspendLayout();
			this.PnlCuttingNo.SuspendLayout();
			this.SuspendLayout();
			//
			//LblServer
			//
			this.LblServer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.LblServer.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.LblServer.ForeColor = Color.DodgerBlue;
			this.LblServer.Location = new Point(35, 244);
			this.LblServer.Name = "LblServer";
			this.LblServer.Size = new Size(90, 12);
			this.LblServer.Text = "Server";
			//
			//LblUserID
			//
			this.LblUserID.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.LblUserID.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.LblUserID.ForeColor = Color.DodgerBlue;
			this.LblUserID.Location = new Point(45, 256);
			this.LblUserID.Name = "LblUserID";
			this.LblUserID.Size = new Size(80, 14);
			this.LblUserID.Text = "UserID";
			//
			//Label7
			//
			this.Label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Label7.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label7.Location = new Point(-5, 256);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(47, 15);
			this.Label7.Text = "Checker";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//PnlSemi
			//
			this.PnlSemi.BackColor = Color.White;
			this.PnlSemi.Controls.Add(this.DataGrid1);
			this.PnlSemi.Controls.Add(this.LblSemiStatus);
			this.PnlSemi.Location = new Point(1, 89);
			this.PnlSemi.Name = "PnlSemi";
			this.PnlSemi.Size = new Size(315, 155);
			this.PnlSemi.Visible = false;
			//
			//DataGrid1
			//
			this.DataGrid1.BackgroundColor = Color.FromArgb(128, 128, 128);
			this.DataGrid1.Location = new Point(0, 2);
			this.DataGrid1.Name = "DataGrid1";
			this.DataGrid1.Size = new Size(317, 123);
			this.DataGrid1.TabIndex = 1;
			this.DataGrid1.TableStyles.Add(this.DataGridTableStyle1);
			//
			//DataGridTableStyle1
			//
			this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn1);
			this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn2);
			this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn3);
			//
			//DataGridTextBoxColumn1
			//
			this.DataGridTextBoxColumn1.Format = "";
			this.DataGridTextBoxColumn1.FormatInfo = null;
			this.DataGridTextBoxColumn1.HeaderText = "SEMI NO";
			this.DataGridTextBoxColumn1.MappingName = "SEMI_NO";
			this.DataGridTextBoxColumn1.Width = 100;
			//
			//DataGridTextBoxColumn2
			//
			this.DataGridTextBoxColumn2.Format = "";
			this.DataGridTextBoxColumn2.FormatInfo = null;
			this.DataGridTextBoxColumn2.HeaderText = "SIZE";
			this.DataGridTextBoxColumn2.MappingName = "SIZE";
			this.DataGridTextBoxColumn2.Width = 120;
			//
			//DataGridTextBoxColumn3
			//
			this.DataGridTextBoxColumn3.Format = "";
			this.DataGridTextBoxColumn3.FormatInfo = null;
			this.DataGridTextBoxColumn3.HeaderText = "STATUS";
			this.DataGridTextBoxColumn3.MappingName = "STATUS";
			//
			//LblSemiStatus
			//
			this.LblSemiStatus.BackColor = Color.PaleGreen;
			this.LblSemiStatus.Font = new Font("Tahoma", 16, FontStyle.Bold);
			this.LblSemiStatus.Location = new Point(3, 128);
			this.LblSemiStatus.Name = "LblSemiStatus";
			this.LblSemiStatus.Size = new Size(309, 25);
			this.LblSemiStatus.Text = "Matched";
			this.LblSemiStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.LblSemiStatus.Visible = false;
			//
			//LblMasterListStatus
			//
			this.LblMasterListStatus.BackColor = Color.PaleGreen;
			this.LblMasterListStatus.Font = new Font("Tahoma", 16, FontStyle.Bold);
			this.LblMasterListStatus.Location = new Point(3, 67);
			this.LblMasterListStatus.Name = "LblMasterListStatus";
			this.LblMasterListStatus.Size = new Size(309, 28);
			this.LblMasterListStatus.Text = "Master List Matched";
			this.LblMasterListStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.LblMasterListStatus.Visible = false;
			//
			//Label12
			//
			this.Label12.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label12.Location = new Point(32, 45);
			this.Label12.Name = "Label12";
			this.Label12.Size = new Size(52, 15);
			this.Label12.Text = "Part Code";
			this.Label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//BtnSubmit
			//
			this.BtnSubmit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.BtnSubmit.BackColor = Color.Moccasin;
			this.BtnSubmit.Enabled = false;
			this.BtnSubmit.Font = new Font("Tahoma", 12, FontStyle.Bold);
			this.BtnSubmit.Location = new Point(131, 245);
			this.BtnSubmit.Name = "BtnSubmit";
			this.BtnSubmit.Size = new Size(90, 26);
			this.BtnSubmit.TabIndex = 8;
			this.BtnSubmit.Text = "Submit";
			//
			//Label8
			//
			this.Label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Label8.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label8.Location = new Point(-4, 244);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(39, 15);
			this.Label8.Text = "Server";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//TbxMasterID
			//
			this.TbxMasterID.Location = new Point(84, 3);
			this.TbxMasterID.Name = "TbxMasterID";
			this.TbxMasterID.Size = new Size(229, 23);
			this.TbxMasterID.TabIndex = 0;
			//
			//Label11
			//
			this.Label11.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label11.Location = new Point(32, 26);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(52, 15);
			this.Label11.Text = "Mat Spec";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//TbxMasterMatSpec
			//
			this.TbxMasterMatSpec.BackColor = Color.Gainsboro;
			this.TbxMasterMatSpec.Enabled = false;
			this.TbxMasterMatSpec.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.TbxMasterMatSpec.Location = new Point(84, 26);
			this.TbxMasterMatSpec.Name = "TbxMasterMatSpec";
			this.TbxMasterMatSpec.ReadOnly = true;
			this.TbxMasterMatSpec.Size = new Size(168, 19);
			this.TbxMasterMatSpec.TabIndex = 0;
			//
			//DataSet1
			//
			this.DataSet1.DataSetName = "NewDataSet";
			this.DataSet1.Namespace = "";
			this.DataSet1.Prefix = "";
			this.DataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			//BtnClear
			//
			this.BtnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.BtnClear.BackColor = Color.Moccasin;
			this.BtnClear.Font = new Font("Tahoma", 12, FontStyle.Bold);
			this.BtnClear.Location = new Point(226, 245);
			this.BtnClear.Name = "BtnClear";
			this.BtnClear.Size = new Size(90, 26);
			this.BtnClear.TabIndex = 10;
			this.BtnClear.Text = "Clear";
			//
			//DataTable1
			//
			this.DataTable1.Columns.AddRange(new System.Data.DataColumn[] { this.DataColumn1, this.DataColumn2 });
			this.DataTable1.DisplayExpression = "";
			this.DataTable1.Prefix = "";
			this.DataTable1.TableName = "Table1";
			//
			//DataColumn1
			//
			this.DataColumn1.ColumnMapping = System.Data.MappingType.Element;
			this.DataColumn1.ColumnName = "SEMI_NO";
			this.DataColumn1.DataType = typeof(System.String);
			this.DataColumn1.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.DataColumn1.Expression = "";
			this.DataColumn1.Prefix = "";
			//
			//DataColumn2
			//
			this.DataColumn2.ColumnMapping = System.Data.MappingType.Element;
			this.DataColumn2.ColumnName = "STATUS";
			this.DataColumn2.DataType = typeof(System.String);
			this.DataColumn2.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.DataColumn2.Expression = "";
			this.DataColumn2.Prefix = "";
			//
			//Panel1
			//
			this.Panel1.BackColor = Color.White;
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.Label4);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.TbxPlanMill);
			this.Panel1.Controls.Add(this.TbxPlanPartCode);
			this.Panel1.Controls.Add(this.TbxPlanMatSpec);
			this.Panel1.Controls.Add(this.TbxPlanMatNo);
			this.Panel1.Controls.Add(this.TbxPlanNo);
			this.Panel1.Controls.Add(this.Label5);
			this.Panel1.Location = new Point(1, 2);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(316, 86);
			//
			//Label3
			//
			this.Label3.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label3.Location = new Point(26, 28);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(52, 15);
			this.Label3.Text = "Mat No.";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label4
			//
			this.Label4.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label4.Location = new Point(26, 66);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(52, 15);
			this.Label4.Text = "Part Code";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label2
			//
			this.Label2.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label2.Location = new Point(26, 47);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(52, 15);
			this.Label2.Text = "Mat Spec";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label1
			//
			this.Label1.Location = new Point(1, 4);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(82, 20);
			this.Label1.Text = "Planning No.";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//TbxPlanMill
			//
			this.TbxPlanMill.BackColor = Color.Gainsboro;
			this.TbxPlanMill.Enabled = false;
			this.TbxPlanMill.Font = new Font("Tahoma", 12, FontStyle.Regular);
			this.TbxPlanMill.Location = new Point(258, 57);
			this.TbxPlanMill.Name = "TbxPlanMill";
			this.TbxPlanMill.ReadOnly = true;
			this.TbxPlanMill.Size = new Size(53, 26);
			this.TbxPlanMill.TabIndex = 0;
			//
			//TbxPlanPartCode
			//
			this.TbxPlanPartCode.BackColor = Color.Gainsboro;
			this.TbxPlanPartCode.Enabled = false;
			this.TbxPlanPartCode.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.TbxPlanPartCode.Location = new Point(84, 64);
			this.TbxPlanPartCode.Name = "TbxPlanPartCode";
			this.TbxPlanPartCode.ReadOnly = true;
			this.TbxPlanPartCode.Size = new Size(168, 19);
			this.TbxPlanPartCode.TabIndex = 0;
			//
			//TbxPlanMatSpec
			//
			this.TbxPlanMatSpec.BackColor = Color.Gainsboro;
			this.TbxPlanMatSpec.Enabled = false;
			this.TbxPlanMatSpec.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.TbxPlanMatSpec.Location = new Point(84, 45);
			this.TbxPlanMatSpec.Name = "TbxPlanMatSpec";
			this.TbxPlanMatSpec.ReadOnly = true;
			this.TbxPlanMatSpec.Size = new Size(168, 19);
			this.TbxPlanMatSpec.TabIndex = 0;
			//
			//TbxPlanMatNo
			//
			this.TbxPlanMatNo.BackColor = Color.Gainsboro;
			this.TbxPlanMatNo.Enabled = false;
			this.TbxPlanMatNo.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.TbxPlanMatNo.Location = new Point(84, 26);
			this.TbxPlanMatNo.Name = "TbxPlanMatNo";
			this.TbxPlanMatNo.ReadOnly = true;
			this.TbxPlanMatNo.Size = new Size(229, 19);
			this.TbxPlanMatNo.TabIndex = 0;
			//
			//TbxPlanNo
			//
			this.TbxPlanNo.Location = new Point(84, 3);
			this.TbxPlanNo.Name = "TbxPlanNo";
			this.TbxPlanNo.Size = new Size(229, 23);
			this.TbxPlanNo.TabIndex = 0;
			//
			//Label5
			//
			this.Label5.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label5.Location = new Point(259, 45);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(52, 13);
			this.Label5.Text = "MILL";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//TbxMasterPartCode
			//
			this.TbxMasterPartCode.BackColor = Color.Gainsboro;
			this.TbxMasterPartCode.Enabled = false;
			this.TbxMasterPartCode.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.TbxMasterPartCode.Location = new Point(84, 45);
			this.TbxMasterPartCode.Name = "TbxMasterPartCode";
			this.TbxMasterPartCode.ReadOnly = true;
			this.TbxMasterPartCode.Size = new Size(168, 19);
			this.TbxMasterPartCode.TabIndex = 0;
			//
			//Label10
			//
			this.Label10.BackColor = Color.Transparent;
			this.Label10.Font = new Font("Tahoma", 8, FontStyle.Regular);
			this.Label10.Location = new Point(259, 26);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(52, 13);
			this.Label10.Text = "MILL";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//LblStatus
			//
			this.LblStatus.BackColor = Color.PaleGreen;
			this.LblStatus.Font = new Font("Tahoma", 16, FontStyle.Bold);
			this.LblStatus.Location = new Point(4, 28);
			this.LblStatus.Name = "LblStatus";
			this.LblStatus.Size = new Size(309, 25);
			this.LblStatus.Text = "Matched";
			this.LblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.LblStatus.Visible = false;
			//
			//TbxCuttingMatNo
			//
			this.TbxCuttingMatNo.Location = new Point(84, 3);
			this.TbxCuttingMatNo.Name = "TbxCuttingMatNo";
			this.TbxCuttingMatNo.Size = new Size(229, 23);
			this.TbxCuttingMatNo.TabIndex = 0;
			//
			//TbxMasterMill
			//
			this.TbxMasterMill.BackColor = Color.Gainsboro;
			this.TbxMasterMill.Enabled = false;
			this.TbxMasterMill.Font = new Font("Tahoma", 12, FontStyle.Regular);
			this.TbxMasterMill.Location = new Point(258, 38);
			this.TbxMasterMill.Name = "TbxMasterMill";
			this.TbxMasterMill.ReadOnly = true;
			this.TbxMasterMill.Size = new Size(53, 26);
			this.TbxMasterMill.TabIndex = 0;
			//
			//Label9
			//
			this.Label9.BackColor = Color.Transparent;
			this.Label9.Location = new Point(-8, 4);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(93, 20);
			this.Label9.Text = "Master List ID";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//PnlMasterList
			//
			this.PnlMasterList.BackColor = Color.White;
			this.PnlMasterList.Controls.Add(this.LblMasterListStatus);
			this.PnlMasterList.Controls.Add(this.Label12);
			this.PnlMasterList.Controls.Add(this.TbxMasterID);
			this.PnlMasterList.Controls.Add(this.Label11);
			this.PnlMasterList.Controls.Add(this.TbxMasterMatSpec);
			this.PnlMasterList.Controls.Add(this.TbxMasterMill);
			this.PnlMasterList.Controls.Add(this.Label10);
			this.PnlMasterList.Controls.Add(this.TbxMasterPartCode);
			this.PnlMasterList.Controls.Add(this.Label9);
			this.PnlMasterList.Location = new Point(1, 146);
			this.PnlMasterList.Name = "PnlMasterList";
			this.PnlMasterList.Size = new Size(316, 98);
			this.PnlMasterList.Visible = false;
			//
			//PnlCuttingNo
			//
			this.PnlCuttingNo.BackColor = Color.White;
			this.PnlCuttingNo.Controls.Add(this.LblStatus);
			this.PnlCuttingNo.Controls.Add(this.TbxCuttingMatNo);
			this.PnlCuttingNo.Controls.Add(this.Label6);
			this.PnlCuttingNo.Location = new Point(1, 89);
			this.PnlCuttingNo.Name = "PnlCuttingNo";
			this.PnlCuttingNo.Size = new Size(316, 56);
			this.PnlCuttingNo.Visible = false;
			//
			//Label6
			//
			this.Label6.Location = new Point(1, 4);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(82, 20);
			this.Label6.Text = "Cut Mat No.";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Barcode1
			//
			this.Barcode1.BufferSize = 7905;
			this.Barcode1.DecoderParameters.CODABAR = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.CODABARParams.ClsiEditing = false;
			this.Barcode1.DecoderParameters.CODABARParams.NotisEditing = false;
			this.Barcode1.DecoderParameters.CODABARParams.Redundancy = true;
			this.Barcode1.DecoderParameters.CODE128 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.CODE128Params.EAN128 = true;
			this.Barcode1.DecoderParameters.CODE128Params.ISBT128 = true;
			this.Barcode1.DecoderParameters.CODE128Params.Other128 = true;
			this.Barcode1.DecoderParameters.CODE128Params.Redundancy = false;
			this.Barcode1.DecoderParameters.CODE39 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.CODE39Params.Code32Prefix = false;
			this.Barcode1.DecoderParameters.CODE39Params.Concatenation = false;
			this.Barcode1.DecoderParameters.CODE39Params.ConvertToCode32 = false;
			this.Barcode1.DecoderParameters.CODE39Params.FullAscii = false;
			this.Barcode1.DecoderParameters.CODE39Params.Redundancy = false;
			this.Barcode1.DecoderParameters.CODE39Params.ReportCheckDigit = false;
			this.Barcode1.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
			this.Barcode1.DecoderParameters.CODE93 = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.DecoderParameters.CODE93Params.Redundancy = false;
			this.Barcode1.DecoderParameters.D2OF5 = Barcode.DisabledEnabled.Default;
			this.Barcode1.DecoderParameters.D2OF5Params.Redundancy = true;
			this.Barcode1.DecoderParameters.EAN13 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.EAN8 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
			this.Barcode1.DecoderParameters.I2OF5 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.I2OF5Params.CheckDigitScheme = Symbol.Barcode.I2OF5.CheckDigitSchemes.None;
			this.Barcode1.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
			this.Barcode1.DecoderParameters.I2OF5Params.Redundancy = true;
			this.Barcode1.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
			this.Barcode1.DecoderParameters.KOREAN_3OF5 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.MSI = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.MSIParams.CheckDigitCount = Symbol.Barcode.MSI.CheckDigitCounts.One;
			this.Barcode1.DecoderParameters.MSIParams.CheckDigitScheme = Symbol.Barcode.MSI.CheckDigitSchemes.Mod10_Mod11;
			this.Barcode1.DecoderParameters.MSIParams.Redundancy = true;
			this.Barcode1.DecoderParameters.MSIParams.ReportCheckDigit = false;
			this.Barcode1.DecoderParameters.UPCA = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.UPCAParams.Preamble = Symbol.Barcode.UPC.Preambles.SysChar;
			this.Barcode1.DecoderParameters.UPCAParams.ReportCheckDigit = true;
			this.Barcode1.DecoderParameters.UPCE0 = Barcode.DisabledEnabled.Enabled;
			this.Barcode1.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
			this.Barcode1.DecoderParameters.UPCE0Params.Preamble = Symbol.Barcode.UPC.Preambles.None;
			this.Barcode1.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
			this.Barcode1.DeviceName = null;
			this.Barcode1.EnableScanner = false;
			this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.InitialScanTime = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.PulseDelay = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.QuietZoneRatio = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = Barcode.AIM_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = Barcode.AIM_TYPE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = Barcode.DPM_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = Barcode.FOCUS_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = Barcode.FOCUS_POSITION.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = Barcode.ILLUMINATION_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = Barcode.INVERSE1D_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = Barcode.LINEAR_SECURITY_LEVEL.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistModeEx = Barcode.PICKLIST_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = Barcode.VIEWFINDER_FEEDBACK.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = Barcode.VIEWFINDER_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
			this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = Barcode.AIM_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = Barcode.AIM_TYPE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = Barcode.DBP_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = Barcode.LINEAR_SECURITY_LEVEL.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.NarrowBeam = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = Barcode.RASTER_MODE.DEVICE_DEFAULT;
			this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = Barcode.DisabledEnabled.Disabled;
			this.Barcode1.ScanParameters.BeepFrequency = 2670;
			this.Barcode1.ScanParameters.BeepTime = 200;
			this.Barcode1.ScanParameters.CodeIdType = Barcode.CodeIdTypes.None;
			this.Barcode1.ScanParameters.LedTime = 3000;
			this.Barcode1.ScanParameters.ScanType = Barcode.ScanTypes.Foreground;
			this.Barcode1.ScanParameters.WaveFile = "";
			//
			//Form1
			//
			this.AutoScaleDimensions = new SizeF(96, 96);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(318, 275);
			this.Controls.Add(this.LblServer);
			this.Controls.Add(this.LblUserID);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.PnlSemi);
			this.Controls.Add(this.BtnSubmit);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.BtnClear);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.PnlMasterList);
			this.Controls.Add(this.PnlCuttingNo);
			this.Name = "Form1";
			this.Text = "CS Cutting Material Check 2D WCF";
			this.PnlSemi.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DataSet1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DataTable1).EndInit();
			this.Panel1.ResumeLayout(false);
			this.PnlMasterList.ResumeLayout(false);
			this.PnlCuttingNo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Any service or column error is shown in a message box, and the users read before the
		/// failure stay in UserList.
		/// </summary>
		private void GetUserList()
		{
			try {
				System.Data.DataTable DT_User = WCFclient.GetUser();
				foreach (System.Data.DataRow RW in DT_User.Rows) {
					UserList.Add(RW["ID"].ToString());
				}
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message);
			}
		}
		/// <summary>
		/// Each table is fetched and, for the first two, keyed in turn; if a call throws, the
		/// tables after it keep their previous contents and the error is only shown.
		/// </summary>
		private void GetData()
		{
			try {
				DT_PlanningData = WCFclient.CUT_MAT_CH_GetPlaningData();
				System.Data.DataColumn[] PlanningData_PrimaryKey = { DT_PlanningData.Columns["PLANNING_NO"] };
				DT_PlanningData.PrimaryKey = PlanningData_PrimaryKey;
				DT_MasterList = WCFclient.CUT_MAT_CH_GetMasterList();
				System.Data.DataColumn[] MasterList_PrimaryKey = { DT_MasterList.Columns["PART_CODE"] };
				DT_MasterList.PrimaryKey = MasterList_PrimaryKey;
				DT_SEMIData = WCFclient.CUT_MAT_CH_GetSEMIData();
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message);
			}
		}
		/// <summary>
		/// Called once from Form1_Load; running it again would throw, because DataTable rejects a
		/// column name it already has.
		/// </summary>
		private void InitScanDataTable()
		{
			DT_SEMI.Columns.Add("SEMI_NO", Type.GetType("System.String"));
			DT_SEMI.Columns.Add("SIZE", Type.GetType("System.String"));
			DT_SEMI.Columns.Add("STATUS", Type.GetType("System.String"));
			System.Data.DataColumn[] SEMI_PrimaryKey = { DT_SEMI.Columns["SEMI_NO"] };
			DT_SEMI.PrimaryKey = SEMI_PrimaryKey;
		}
		/// <summary>
		/// Empties DT_SEMI first, so it only ever holds one plan's packs, then copies rows in by
		/// matching column names. It returns true even when the service sends no rows, and false
		/// after showing any exception, including a constraint error if two rows share a SEMI_NO.
		/// </summary>
		private bool GetSEMIPack(string MATNO, string SIZE)
		{
			try {
				DT_SEMI.Clear();
				System.Data.DataTable DT_SEMIPack = WCFclient.CUT_MAT_CH_GetSEMIPack(MATNO, SIZE);
				if (DT_SEMIPack.Rows.Count > 0) {
					foreach (System.Data.DataRow RW in DT_SEMIPack.Rows) {
						DT_SEMI.ImportRow(RW);
					}
				}
				return true;
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Puts every field, panel, status label and flag back to its start-up state and re-enables
		/// the scanner, so the next scan is read as a planning number.
		/// </summary>
		private void ClearControl()
		{
			TbxPlanNo.Text = "";
			TbxPlanNo.Enabled = true;
			TbxPlanMatNo.Text = "";
			TbxPlanMatSpec.Text = "";
			TbxPlanPartCode.Text = "";
			TbxPlanMill.Text = "";
			TbxCuttingMatNo.Text = "";
			TbxCuttingMatNo.Enabled = true;
			LblStatus.Text = "Matched";
			LblStatus.BackColor = Color.PaleGreen;
			LblStatus.Visible = false;
			PnlCuttingNo.Visible = false;
			TbxMasterID.Text = "";
			TbxMasterMatSpec.Text = "";
			TbxMasterPartCode.Text = "";
			TbxMasterMill.Text = "";
			PnlMasterList.Visible = false;
			PnlSemi.Visible = false;
			LblMasterListStatus.Visible = false;
			State = "INPUT_PLANNO";
			BtnSubmit.Enabled = false;
			Barcode1.EnableScanner = true;
			CUTTINGNO = "";
			ITEMPROCESS = "";
			TOTALPROCESS = "";
			DT_SEMI.Clear();
			TbxPlanNo.Focus();
		}
		/// <summary>
		/// The service fills Message through the ref argument; it is shown only when the call
		/// returns false, while an exception is shown and leaves the result false.
		/// </summary>
		private bool Submit(string PlanNo, string MatNo, string UserID)
		{
			bool IsSubmit = false;
			try {
				string Message = "";
				IsSubmit = WCFclient.CUT_MAT_CH_Submit(PlanNo, MatNo, UserID, ref Message);
				if (IsSubmit == false) {
					Interaction.MsgBox(Message);
				}
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message);
			}
			return IsSubmit;
		}
		/// <summary>
		/// Classifies a 2D label by the text before its first ';'. For example "MAT2D;M123;..."
		/// gives "MC2D". A scan without ';' is compared as a whole and normally gives "unknow".
		/// </summary>
		private string Is2D(string ScanData)
		{
			string ScanHead = ScanData.Split(';')[0];
			switch (ScanHead) {
				case "PACK2D":
					return "FG2D";
				case "MAT2D":
					return "MC2D";
				case "SEMI2D":
					return "SEMI2D";
				default:
					return "unknow";
			}
		}

		/// <summary>
		/// Classifies a 1D label by position. Scans shorter than 10 characters are "unknow". If the
		/// two characters at index 8 contain P, T or S, or are exactly one of the listed D pairs,
		/// the label is FG.
		/// </summary>
		private string IsMcFG(string ScanData)
		{
			if (ScanData.Length < 10) {
				return "unknow";
			}
			// CHECK FG TYPICAL --> xxxxx T xxxx
			if (ScanData.Substring(8, 2).IndexOf("P") > -1 | ScanData.Substring(8, 2).IndexOf("T") > -1 | ScanData.Substring(8, 2).IndexOf("S") > -1 | ScanData.Substring(8, 2).IndexOf("DA") > -1 | ScanData.Substring(8, 2).IndexOf("DB") > -1 | ScanData.Substring(8, 2).IndexOf("DK") > -1 | ScanData.Substring(8, 2).IndexOf("DE") > -1 | ScanData.Substring(8, 2).IndexOf("DN") > -1) {
				return "FG";
			}
			int intFirst;
			int intLast;
			string ScanKeyword = "-+=*#$_";
			// With separators at two different positions the label counts as MC; with none, or all
			// at one position, first equals last and it is FG. For "ABCDEFGH12-34-5" the pair "12"
			// has no letter, separators sit at 10 and 13, so it is MC.
			intFirst = ScanData.IndexOfAny(ScanKeyword.ToCharArray());
			intLast = ScanData.LastIndexOfAny(ScanKeyword.ToCharArray());
			if ((intFirst != intLast)) {
				return "MC";
			} else {
				return "FG";
			}
		}

		/// <summary>
		/// 2D prefixes are tried first, so a scan that begins with a known 2D head is never put
		/// through the positional check.
		/// </summary>
		private string CheckLabelType(string ScanData)
		{
			string tmpResult = Is2D(ScanData);
			if (tmpResult != "unknow") {
				return tmpResult;
			} else {
				return IsMcFG(ScanData);
			}
		}
		/// <summary>
		/// Turns the scanner off before disposing it, then disposes the helper forms held by
		/// MyProject.Forms along with this form.
		/// </summary>
		private void Form1_Closed(object sender, EventArgs e)
		{
			Barcode1.EnableScanner = false;
			Barcode1.Dispose();
			MyProject.Forms.WaitDialog.Dispose();
			MyProject.Forms.SelectServerForm.Dispose();
			this.Dispose();
		}

		/// <summary>
		/// Order matters: the server must be chosen before the URL is built, and data is loaded
		/// before the user dialog. Cancelling either dialog, or any exception in the try block,
		/// closes the form.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			if (MyProject.Forms.SelectServerForm.ShowDialog() != DialogResult.OK) {
				Close();
				return;
			}
			try {
				// The service path contains spaces, written as %20 in the URL.
				WCFclient.Url = "http://" + DBServer + "/CS%20WCF%20Service/CS%20WCF%20Service.svc";
				GetUserList();
				GetData();
				MyProject.Forms.WaitDialog.Close();
				if (MyProject.Forms.InputUserForm.ShowDialog() != DialogResult.OK) {
					Close();
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				// The scan table gets its columns before it is bound to the grid, so the grid can
				// map SEMI_NO, SIZE and STATUS.
				InitScanDataTable();
				DataGrid1.DataSource = DT_SEMI;
				MyProject.Forms.WaitDialog.Close();
				this.WindowState = FormWindowState.Maximized;
				LblServer.Text = DBServer;
				LblUserID.Text = UserID;
				Barcode1.EnableScanner = true;
				State = "INPUT_PLANNO";
				Cursor.Current = Cursors.Default;
				MyProject.Forms.WaitDialog.Close();
			} catch (Exception) {
				this.Close();
			}
		}
		/// <summary>
		/// Failed reads are ignored. Successful ones are routed by State and then, in the plan
		/// state, by which text box has focus, so the same scan means different things at each
		/// step.
		/// </summary>
		private void Barcode1_OnRead(object sender, Symbol.Barcode.ReaderData readerData)
		{
			if (readerData.Result == Symbol.Results.SUCCESS) {
				string BarcodeString = readerData.Text;
				switch (State) {
					case "INPUT_PLANNO":
						if (TbxPlanNo.Focused) {
							// For a scan like "1234567890-2/3", item process is "2", total process
							// is "3" and the planning number is "1234567890"; the digits differ,
							// so this plan goes to the pack check.
							ITEMPROCESS = GetItemProcess(BarcodeString);
							TOTALPROCESS = GetTotalProcess(BarcodeString);
							CUTTINGNO = BarcodeString;

							// The planning number is the text before the first '-'; a scan without
							// '-' is used whole.
							TbxPlanNo.Text = BarcodeString.Split('-')[0];
							System.Data.DataRow Plan_RW = DT_PlanningData.Rows.Find(TbxPlanNo.Text);

							string SEMI_MatNo = "";
							string SEMI_Size = "";
							// Finds the first pack-data row for this plan and item process; if
							// none matches, SEMI_MatNo stays empty and the pack branch below
							// refuses to continue.
							foreach (System.Data.DataRow RW in DT_SEMIData.Rows) {
								if ((RW["PLANNING_NO"].ToString()) == TbxPlanNo.Text & (RW["ITEM_PROCESS"].ToString()) == ITEMPROCESS) {
									SEMI_MatNo = RW["MAT_NO"].ToString();
									SEMI_Size = RW["SIZE"].ToString();
									break;
								}
							}
							
							if (Plan_RW == null) {
								Interaction.MsgBox("Planning No. [" + TbxPlanNo.Text + "] Not Found or Already processed");
							} else {
								TbxPlanMatNo.Text = Plan_RW["MAT_NO"].ToString();
								TbxPlanMatSpec.Text = Plan_RW["MAT_SPEC"].ToString();
								TbxPlanPartCode.Text = Plan_RW["PART_CODE"].ToString();
								TbxPlanMill.Text = Plan_RW["MILL"].ToString();
								// Equal digits, including both empty, send the plan to the
								// cut-material step; otherwise pack data is loaded and State moves
								// to pack scanning.
								if ((ITEMPROCESS == TOTALPROCESS)) {
									TbxPlanNo.Enabled = false;
									PnlCuttingNo.Visible = true;
									PnlSemi.Visible = false;
									TbxCuttingMatNo.Focus();
								} else if ((ITEMPROCESS != TOTALPROCESS)) {
									if (SEMI_MatNo == "") {
										Interaction.MsgBox("SEMI FOR Planning No. [" + TbxPlanNo.Text.Trim() + "] Not Found.");
									} else {
										TbxPlanNo.Enabled = false;
										PnlCuttingNo.Visible = false;
										PnlSemi.Visible = true;
										LblSemiStatus.Visible = false;
										GetSEMIPack(SEMI_MatNo, SEMI_Size);
										State = "INPUT_SEMI_NO";
									}
								}
							}
						} else if (TbxCuttingMatNo.Focused) {
							//ตรวจรหัส M/C
							string MatNo = "";
							string FGMatNo = "";

							// Each label type puts its material number in MatNo, FGMatNo or both;
							// any other type stops the read with a message.
							switch (CheckLabelType(BarcodeString)) {
								case "MC2D":
									string[] MCData_2D = BarcodeString.Split(';');
									MatNo = MCData_2D[1];
									break;
								case "MC":
									// For a 1D M/C label the material number is everything from
									// index 9 of the trimmed scan.
									MatNo = BarcodeString.Trim().Substring(9);
									break;
								case "FG2D":
									string[] FGData_2D = BarcodeString.Split(';');
									FGMatNo = FGData_2D[1];
									break;
								case "FG":
									MatNo = BarcodeString.Trim().Substring(9);
									// FGMatNo keeps one more leading character than MatNo.
									// Either form matching the plan material number counts as a
									// match.
									FGMatNo = BarcodeString.Trim().Substring(8);
									break;
								default:
									Interaction.MsgBox("Incorrect M/C No.");
									TbxCuttingMatNo.Focus();
									return;
							}

							// The box shows MatNo here; an FG match below may replace it with the
							// FG form.
							TbxCuttingMatNo.Text = MatNo;

							// The 2D FG branch only sets FGMatNo, and the 2D MC branch only sets
							// MatNo. The empty one then only matches an empty plan material number.
							if ((MatNo == TbxPlanMatNo.Text.Trim() | FGMatNo == TbxPlanMatNo.Text.Trim())) {
								LblStatus.Text = "Matched";
								LblStatus.BackColor = Color.PaleGreen;
								LblStatus.Visible = true;
								TbxCuttingMatNo.Enabled = false;

								// A plan whose part code appears in the master list also needs a
								// master ID scan; otherwise submit is enabled straight away.
								System.Data.DataRow MasterList_RW = DT_MasterList.Rows.Find(TbxPlanPartCode.Text.Trim());
								if ((MasterList_RW != null)) {
									PnlMasterList.Visible = true;
									TbxMasterID.Focus();
								} else {
									BtnSubmit.Enabled = true;
									BtnSubmit.Focus();
								}
								// When the FG form is the one that matched, the box shows it
								// instead of MatNo.
								if ((FGMatNo == TbxPlanMatNo.Text.Trim())) {
									TbxCuttingMatNo.Text = FGMatNo;
								}
							} else {
								LblStatus.Text = "Mismatched";
								LblStatus.BackColor = Color.OrangeRed;
								LblStatus.Visible = true;
								BtnClear.Focus();
							}
						} else if (TbxMasterID.Focused) {
							TbxMasterID.Text = BarcodeString;
							//ตรวจ Master ID
							if (TbxMasterID.Text.Trim() == "") {
								TbxMasterID.Focus();
							} else {
								// A master ID must contain '-', and its key is the text after the
								// first '/', so an ID without either is refused.
								if (TbxMasterID.Text.Trim().IndexOf("-") == -1 | TbxMasterID.Text.IndexOf("/") == -1) {
									Interaction.MsgBox("Incorrect Master List ID");
									TbxMasterID.Focus();
									return;
								}

								// The key is the text between the first and second '/'; for
								// "A-1/P123" it is "P123".
								string Master_ID = TbxMasterID.Text.Split('/')[1];

								// An ID whose key is not in the master list changes nothing on
								// screen and shows no message.
								System.Data.DataRow Master_RW = DT_MasterList.Rows.Find(Master_ID);
								if ((Master_RW != null)) {
									TbxMasterMatSpec.Text = System.Convert.ToString(Master_RW["SPEC"]);
									TbxMasterPartCode.Text = System.Convert.ToString(Master_RW["PART_CODE"]);
									TbxMasterMill.Text = System.Convert.ToString(Master_RW["MILL"]);

									// Spec, part code and mill must all match the plan after
									// trimming; any single difference marks the master list as
									// mismatched and keeps focus on the ID box.
									if ((TbxMasterMatSpec.Text.Trim() == TbxPlanMatSpec.Text.Trim() & TbxMasterPartCode.Text.Trim() == TbxPlanPartCode.Text.Trim() & TbxMasterMill.Text.Trim() == TbxPlanMill.Text.Trim())) {
										LblMasterListStatus.Text = "Master List Matched";
										LblMasterListStatus.BackColor = Color.PaleGreen;
										LblMasterListStatus.Visible = true;
										BtnSubmit.Enabled = true;
										BtnSubmit.Focus();
									} else {
										LblMasterListStatus.Text = "Master List Mismatched";
										LblMasterListStatus.BackColor = Color.OrangeRed;
										LblMasterListStatus.Visible = true;
										TbxMasterID.Focus();
									}
								}
							}
						}
						break;
					// Only 2D pack labels are accepted here; the pack number is the second ';'
					// field.
					case "INPUT_SEMI_NO":
						try {
							string SEMIPack_No = "";
							switch (CheckLabelType(BarcodeString)) {
								case "SEMI2D":
									string[] SEMIData_2D = BarcodeString.Split(';');
									SEMIPack_No = SEMIData_2D[1];
									break;
								default:
									Interaction.MsgBox("Unknow Label Type.");
									return;
							}
							// Looks the pack up by its SEMI_NO key; a pack not in the expected
							// list only shows a mismatch and marks no row.
							System.Data.DataRow SEMI_RW = DT_SEMI.Rows.Find(SEMIPack_No);
							if ((SEMI_RW != null)) {
								if (System.Convert.ToString(SEMI_RW["SEMI_NO"]) != SEMIPack_No) {
									DataGrid1.BackColor = Color.Red;
									DataGrid1.BackColor = Color.White;
									LblSemiStatus.Text = "Mismatched";
									LblSemiStatus.BackColor = Color.OrangeRed;
									LblSemiStatus.Visible = true;
									SEMI_RW["STATUS"] = "Mismatched";
									return;
								} else {
									LblSemiStatus.Text = "Matched";
									LblSemiStatus.BackColor = Color.PaleGreen;
									LblSemiStatus.Visible = true;
									SEMI_RW["STATUS"] = "Matched";
								}

							} else {
								DataGrid1.BackColor = Color.Red;
								DataGrid1.BackColor = Color.White;
								LblSemiStatus.Text = "Mismatched";
								LblSemiStatus.BackColor = Color.OrangeRed;
								LblSemiStatus.Visible = true;
							}
						} catch (Exception ex) {
							Interaction.MsgBox(ex.Message);
						}

						bool CanSubmit = false;
						// Walks the rows in table order and stops at the first row whose status is
						// empty, so submit is enabled only once every pack has a status. An empty
						// pack list leaves CanSubmit false.
						foreach (System.Data.DataRow RW in DT_SEMI.Rows) {
							if (RW["STATUS"].ToString() == "") {
								BtnSubmit.Enabled = false;
								CanSubmit = false;
								break;
							} else {
								CanSubmit = true;
							}
						}
						if (CanSubmit) {
							LblSemiStatus.Text = "Matched";
							LblSemiStatus.BackColor = Color.PaleGreen;
							LblSemiStatus.Visible = true;
							BtnSubmit.Enabled = true;
						}
						break;
				}
			}
		}
		/// <summary>
		/// Takes the first character after the first '-'; "1234567890-2/3" gives "2". An empty
		/// input returns "" at once, and a scan without '-' or with nothing after it throws inside,
		/// which is shown and also returns "".
		/// </summary>
		private string GetItemProcess(string CuttingNo)
		{
			string ItemProcess = "";
			try {
				if (CuttingNo == "") {
					return "";
				}
				ItemProcess = CuttingNo.Split('-')[1];
				ItemProcess = ItemProcess.Substring(0, 1);
				return ItemProcess;
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message);
			}
			return ItemProcess;
		}
		/// <summary>
		/// Unlike the item process, this reads a fixed position rather than splitting on a
		/// separator.
		/// </summary>
		private string GetTotalProcess(string CuttingNoWithProcess)
		{
			if (CuttingNoWithProcess.Trim() != "" & CuttingNoWithProcess.Length > 13) {
				// For "1234567890-2/3", index 13 is "3". A blank scan, or one shorter than 14
				// characters, returns "".
				return CuttingNoWithProcess.Substring(13, 1);
			} else {
				return "";
			}
		}
		/// <summary>
		/// Looks up the typed planning number but takes the process digits from CUTTINGNO, the last
		/// scan. After ClearControl CUTTINGNO is empty, so both digits are "" and a typed plan goes
		/// to the cut-material step.
		/// </summary>
		private void TbxPlanNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				System.Data.DataRow Plan_RW = DT_PlanningData.Rows.Find(TbxPlanNo.Text.Trim());
				ITEMPROCESS = GetItemProcess(CUTTINGNO);
				TOTALPROCESS = GetTotalProcess(CUTTINGNO);
				string SEMI_MatNo = "";
				string SEMI_Size = "";
				foreach (System.Data.DataRow RW in DT_SEMIData.Rows) {
					if ((RW["PLANNING_NO"].ToString()) == TbxPlanNo.Text.Trim() & (RW["ITEM_PROCESS"].ToString()) == ITEMPROCESS) {
						SEMI_MatNo = RW["MAT_NO"].ToString();
						SEMI_Size = RW["SIZE"].ToString();
						break;
					}
				}

				if (Plan_RW == null) {
					Interaction.MsgBox("Planning No. [" + TbxPlanNo.Text.Trim() + "] Not Found.");
				} else {
					TbxPlanMatNo.Text = Plan_RW["MAT_NO"].ToString();
					TbxPlanMatSpec.Text = Plan_RW["MAT_SPEC"].ToString();
					TbxPlanPartCode.Text = Plan_RW["PART_CODE"].ToString();
					TbxPlanMill.Text = Plan_RW["MILL"].ToString();
					if ((ITEMPROCESS == TOTALPROCESS)) {
						TbxPlanNo.Enabled = false;
						PnlCuttingNo.Visible = true;
						PnlSemi.Visible = false;
						TbxCuttingMatNo.Focus();
					} else if ((ITEMPROCESS != TOTALPROCESS)) {
						if (SEMI_MatNo == "") {
							Interaction.MsgBox("SEMI FOR Planning No. [" + TbxPlanNo.Text.Trim() + "] Not Found.");
						} else {
							TbxPlanNo.Enabled = false;
							PnlCuttingNo.Visible = false;
							PnlSemi.Visible = true;
							GetSEMIPack(SEMI_MatNo, SEMI_Size);
							State = "INPUT_SEMI_NO";
						}
					}
				}
			}
		}

		/// <summary>
		/// Typed numbers are compared as entered after trimming, with no label-type parsing, so
		/// only the plain material number can match.
		/// </summary>
		private void TbxCuttingMatNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				//ตรวจรหัส M/C
				string MatNo = TbxCuttingMatNo.Text.Trim();
				if ((MatNo == TbxPlanMatNo.Text.Trim())) {
					LblStatus.Text = "Matched";
					LblStatus.BackColor = Color.PaleGreen;
					LblStatus.Visible = true;
					TbxCuttingMatNo.Enabled = false;

					System.Data.DataRow MasterList_RW = DT_MasterList.Rows.Find(TbxPlanPartCode.Text.Trim());
					if ((MasterList_RW != null)) {
						PnlMasterList.Visible = true;
						TbxMasterID.Focus();
					} else {
						BtnSubmit.Enabled = true;
						BtnSubmit.Focus();
					}
				} else {
					LblStatus.Text = "Mismatched";
					LblStatus.BackColor = Color.OrangeRed;
					LblStatus.Visible = true;
					BtnClear.Focus();
				}
			}
		}

		/// <summary>
		/// Same checks as the scan path in Barcode1_OnRead, run on whatever is typed when Enter is
		/// pressed.
		/// </summary>
		private void TbxMasterID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				//ตรวจ Master ID
				if (TbxMasterID.Text.Trim() == "") {
					TbxMasterID.Focus();
				} else {
					if (TbxMasterID.Text.Trim().IndexOf("-") == -1 | TbxMasterID.Text.IndexOf("/") == -1) {
						Interaction.MsgBox("Incorrect Master List ID");
						TbxMasterID.Focus();
						return;
					}

					string Master_ID = TbxMasterID.Text.Split('/')[1];

					System.Data.DataRow Master_RW = DT_MasterList.Rows.Find(Master_ID);
					if ((Master_RW != null)) {
						TbxMasterMatSpec.Text = System.Convert.ToString(Master_RW["SPEC"]);
						TbxMasterPartCode.Text = System.Convert.ToString(Master_RW["PART_CODE"]);
						TbxMasterMill.Text = System.Convert.ToString(Master_RW["MILL"]);

						if ((TbxMasterMatSpec.Text.Trim() == TbxPlanMatSpec.Text.Trim() & TbxMasterPartCode.Text.Trim() == TbxPlanPartCode.Text.Trim() & TbxMasterMill.Text.Trim() == TbxPlanMill.Text.Trim())) {
							LblMasterListStatus.Text = "Master List Matched";
							LblMasterListStatus.BackColor = Color.PaleGreen;
							LblMasterListStatus.Visible = true;
							BtnSubmit.Enabled = true;
							BtnSubmit.Focus();
						} else {
							LblMasterListStatus.Text = "Master List Mismatched";
							LblMasterListStatus.BackColor = Color.OrangeRed;
							LblMasterListStatus.Visible = true;
							TbxMasterID.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// The plan and material number come from the plan fields and the user from LblUserID.
		/// Equal process digits send one submit for the plan's material; otherwise each matched
		/// pack is submitted.
		/// </summary>
		private void BtnSubmit_Click(object sender, EventArgs e)
		{
			string tmpPlanNo = TbxPlanNo.Text.Trim();
			string tmpMatNo = TbxPlanMatNo.Text.Trim();
			string tmpUserID = LblUserID.Text.Trim();
			if ((ITEMPROCESS == TOTALPROCESS)) {
				if ((Submit(tmpPlanNo, tmpMatNo, tmpUserID) == true)) {
					Interaction.MsgBox("Submit with Successfully.");
					BtnSubmit.Enabled = false;
					BtnClear.Focus();
				}
			} else {
				bool IsSubmit = false;
				bool IsFailed = false;
				// Each pack marked "Matched" is submitted separately with its SEMI_NO. The success
				// message is shown only when every submit attempted succeeded.
				foreach (System.Data.DataRow RW in DT_SEMI.Rows) {
					if (RW["STATUS"].ToString() == "Matched") {
						IsSubmit = Submit(tmpPlanNo, RW["SEMI_NO"].ToString(), tmpUserID);
						IsFailed = IsFailed | !IsSubmit;
					}
				}

				// When no row is "Matched", no submit runs, IsSubmit stays false and no message is
				// shown.
				if ((IsSubmit == true & IsFailed == false)) {
					Interaction.MsgBox("Submit with Successfully.");
					BtnSubmit.Enabled = false;
					BtnClear.Focus();
				}
			}
		}

		/// <summary>
		/// Everything is reset through ClearControl, so the next scan starts a new plan.
		/// </summary>
		private void BtnClear_Click(object sender, EventArgs e)
		{
			ClearControl();
		}
	}
}
