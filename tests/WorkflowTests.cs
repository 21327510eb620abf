/*
 * Walks the operator's path in order: choose a server, load data, log in, then enter a planning
 * number. Next comes a cut material number, plus a master list ID where the plan needs one, or the
 * SEMI packs; the session ends with submit, clear or close. Most tests start from Op.Plan or
 * Op.Login to reach a later step directly. The first three step through the dialogs with Shown,
 * ChooseServer and Click, and check Ended where the program must stop.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using Xunit;

namespace CS_Cutting_Mat_Check_MC3100_WCF.Tests
{
	// One short test for each step of the operator's work, run through the program's own Main.
	public class WorkflowTests
	{
		[Fact]
		public void ChooseServer_CancelClosesTheProgram()
		{
			using (Operator Op = new Operator()) {
				SelectServerForm Select = Op.Shown<SelectServerForm>();
				// The box is filled on Load, so the test waits until Form1.DBServer's value,
				// WIN2016 in this setup, appears before cancelling.
				Op.Until(() => Select.CbxServer.Text == "WIN2016");
				Op.Click(Select.BtnCancel);
				// Ended confirms that the whole program stopped, not just the dialog.
				Assert.True(Op.Ended());
			}
		}

		[Fact]
		public void LoadData_ServiceThatDoesNotAnswerGivesMessagesThenTheUserDialog()
		{
			// Operator(false) sets up a service that does not answer. Each failed load still shows
			// a message, only its presence is checked, and the program goes on to the user dialog.
			using (Operator Op = new Operator(false)) {
				Op.ChooseServer();
				Assert.NotEmpty(Op.Message());
				Assert.NotEmpty(Op.Message());
				Op.Click(Op.Shown<InputUserForm>().BtnCancel);
				Assert.True(Op.Ended());
			}
		}

		[Fact]
		public void Login_RefusesEmptyAndUnknownIDsAndShowsServerAndUser()
		{
			using (Operator Op = new Operator()) {
				Op.ChooseServer();
				InputUserForm User = Op.Shown<InputUserForm>();
				// Empty and unknown IDs each give a message and leave the dialog open, so Login
				// can still finish with U002.
				Op.Type(User.TbxUserID, "");
				Assert.Equal("Please input User ID.", Op.Message());
				Op.Type(User.TbxUserID, "NOBODY");
				Assert.Equal("User ID [NOBODY] Not Found.", Op.Message());
				Form1 F = Op.Login("U002");
				Assert.Equal(Op.Server, Op.Get(() => F.LblServer.Text));
				Assert.Equal("U002", Op.Get(() => F.LblUserID.Text));
			}
		}

		[Fact]
		public void ScanPlanningNumber_FillsThePlanAndOpensTheCutMaterialPanel()
		{
			using (Operator Op = new Operator()) {
				// The -1/1 suffix selects cut material. The plan box keeps only PL26120001, the
				// plan fields fill in, and focus moves to the cut material box.
				Form1 F = Op.Plan("PL26120001-1/1");
				Assert.Equal("PL26120001", Op.Get(() => F.TbxPlanNo.Text));
				Assert.Equal("M-1234-56", Op.Get(() => F.TbxPlanMatNo.Text));
				Assert.Equal("SPCC 1.2x1219x2438", Op.Get(() => F.TbxPlanMatSpec.Text));
				Assert.Equal("PC-1001", Op.Get(() => F.TbxPlanPartCode.Text));
				Assert.Equal("JFE", Op.Get(() => F.TbxPlanMill.Text));
				Assert.True(Op.Get(() => F.PnlCuttingNo.Visible && !F.PnlSemi.Visible && F.TbxCuttingMatNo.Focused));
			}
		}

		[Fact]
		public void TypePlanningNumber_FillsThePlan()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Login();
				// This number is typed without a suffix right after login, and the plan still
				// opens the cut material panel.
				Op.Type(F.TbxPlanNo, "PL26120002");
				Op.Until(() => F.PnlCuttingNo.Visible);
				Assert.Equal("M-2234-56", Op.Get(() => F.TbxPlanMatNo.Text));
				Assert.Equal("NSC", Op.Get(() => F.TbxPlanMill.Text));
			}
		}

		[Fact]
		public void ScanCutMaterial_MatchWithoutMasterListEnablesSubmit()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120002-1/1");
				// PL26120002 needs no master list, so a match enables Submit at once. PL26120001,
				// in the next test, opens the master list panel instead.
				Op.Scan(F.TbxCuttingMatNo, "C26120001M-2234-56");
				Op.Until(() => F.LblStatus.Visible);
				Assert.Equal("Matched", Op.Get(() => F.LblStatus.Text));
				Assert.Equal(Color.PaleGreen, Op.Get(() => F.LblStatus.BackColor));
				Assert.Equal("M-2234-56", Op.Get(() => F.TbxCuttingMatNo.Text));
				Assert.True(Op.Get(() => F.BtnSubmit.Enabled && !F.PnlMasterList.Visible));
			}
		}

		[Fact]
		public void TypeCutMaterial_MatchOpensTheMasterListPanel()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120001-1/1");
				Op.Type(F.TbxCuttingMatNo, "M-1234-56");
				Op.Until(() => F.LblStatus.Visible);
				Assert.Equal("Matched", Op.Get(() => F.LblStatus.Text));
				Assert.True(Op.Get(() => F.PnlMasterList.Visible && F.TbxMasterID.Focused && !F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void ScanMasterList_MatchEnablesSubmit()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120001-1/1");
				Op.Scan(F.TbxCuttingMatNo, "MAT2D;M-1234-56;SPCC 1.2x1219x2438");
				Op.Until(() => F.PnlMasterList.Visible);
				// The master list entry's spec, part code and mill all equal the plan's SPCC
				// 1.2x1219x2438, PC-1001 and JFE, so it matches.
				Op.Scan(F.TbxMasterID, "ML-0001/PC-1001");
				Op.Until(() => F.LblMasterListStatus.Visible);
				Assert.Equal("SPCC 1.2x1219x2438", Op.Get(() => F.TbxMasterMatSpec.Text));
				Assert.Equal("PC-1001", Op.Get(() => F.TbxMasterPartCode.Text));
				Assert.Equal("JFE", Op.Get(() => F.TbxMasterMill.Text));
				Assert.Equal("Master List Matched", Op.Get(() => F.LblMasterListStatus.Text));
				Assert.True(Op.Get(() => F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void TypeMasterListID_MatchEnablesSubmit()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120001-1/1");
				Op.Type(F.TbxCuttingMatNo, "M-1234-56");
				Op.Until(() => F.PnlMasterList.Visible);
				Op.Type(F.TbxMasterID, "ML-0001/PC-1001");
				Op.Until(() => F.LblMasterListStatus.Visible);
				Assert.Equal("Master List Matched", Op.Get(() => F.LblMasterListStatus.Text));
				Assert.True(Op.Get(() => F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void ScanSemiPack_MarksItMatchedAndEnablesSubmit()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120003-1/2");
				Assert.True(Op.Get(() => F.PnlSemi.Visible && !F.PnlCuttingNo.Visible));
				// Packs is the grid's own DataTable, so it shows the STATUS the form writes.
				// Rows.Find works only because SEMI_NO is its primary key.
				DataTable Packs = (DataTable)F.DataGrid1.DataSource;
				Assert.Equal(new[] { "SP0001", "SP0002", "SP0003" }, Op.Get(() => Packs.Rows.Cast<DataRow>().Select(RW => RW["SEMI_NO"].ToString()).ToArray()));
				Op.Scan(null, "SEMI2D;SP0002;S-3234-56;1.2x600");
				Op.Until(() => F.LblSemiStatus.Visible);
				Assert.Equal("Matched", Op.Get(() => Packs.Rows.Find("SP0002")["STATUS"].ToString()));
				Assert.Equal("Matched", Op.Get(() => F.LblSemiStatus.Text));
				// Submit waits until every pack of the plan is scanned.
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
				Op.Scan(null, "SEMI2D;SP0001;S-3234-56;1.2x600");
				Op.Scan(null, "SEMI2D;SP0003;S-3234-56;1.2x600");
				Op.Until(() => F.BtnSubmit.Enabled);
			}
		}

		[Fact]
		public void Submit_RecordsThePlanMaterialAndUser()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120002-1/1");
				// A PACK2D label of the plan's material enables Submit at once, as this plan needs
				// no master list.
				Op.Scan(F.TbxCuttingMatNo, "PACK2D;M-2234-56;SPHC 2.0x1219x2438");
				Op.Until(() => F.BtnSubmit.Enabled);
				Op.Click(F.BtnSubmit);
				Assert.Equal("Submit with Successfully.", Op.Message());
				// The first three values sent are plan, material and U001, the user that Plan logs
				// in as. Submit turns off after success.
				Assert.Equal(new[] { "PL26120002", "M-2234-56", "U001" }, Op.Service.Submissions.Single().Take(3));
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void Clear_ResetsTheScreenForTheNextPlan()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120003-1/2");
				// Clear on a SEMI plan hides the SEMI panel, empties the plan fields and gives
				// focus back to the plan box.
				Op.Click(F.BtnClear);
				Op.Until(() => !F.PnlSemi.Visible);
				Assert.True(Op.Get(() => F.TbxPlanNo.Text == "" && F.TbxPlanMatNo.Text == "" && F.TbxPlanMill.Text == ""));
				Assert.True(Op.Get(() => F.TbxPlanNo.Enabled && F.TbxPlanNo.Focused && !F.BtnSubmit.Enabled && !F.PnlCuttingNo.Visible));
				// A new plan can then be scanned straight away.
				Op.Scan(null, "PL26120002-1/1");
				Op.Until(() => F.PnlCuttingNo.Visible);
				Assert.Equal("M-2234-56", Op.Get(() => F.TbxPlanMatNo.Text));
			}
		}

		[Fact]
		public void Close_TurnsTheScannerOffAndEndsTheProgram()
		{
			using (Operator Op = new Operator()) {
				SelectServerForm Select = Op.Shown<SelectServerForm>();
				Form1 F = Op.Login();
				// Closing the main form ends the program and disposes both forms. It also turns
				// the scanner off, so later scans are no longer raised.
				Op.Act(F, F.Close);
				Assert.True(Op.Ended());
				Assert.True(F.IsDisposed && Select.IsDisposed);
				Assert.False(F.Barcode1.EnableScanner);
			}
		}
	}
}
