/*
 * Each rule is checked through a whole operator session rather than single methods. Every test
 * creates an Operator in a using block, so it is disposed even when an assertion fails. Each test
 * then reaches a state with Plan or Login, feeds input with Scan or Type, and waits with Until
 * before reading control state through Get. The suffix of a scanned planning number picks the
 * process: -1/1 leads to the cut material panel and -1/2 to the SEMI panel.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using Xunit;

namespace CS_Cutting_Mat_Check_MC3100_WCF.Tests
{
	// The rules that the operator's steps rest on: label types, process numbers, master list IDs,
	// SEMI packs and refused submissions.
	public class RuleTests
	{
		[Fact]
		public void CutMaterialLabelTypes_EachKnownTypeMatchesAndOthersAreRefused()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120002-1/1");
				// These are four label forms for one material. The C and F forms carry it after
				// their first nine characters, and the MAT2D and PACK2D forms carry it in the
				// second semicolon field. Each must leave only M-2234-56 in the box.
				foreach (string Label in new[] { "C26120001M-2234-56", "F2612000TM-2234-56", "MAT2D;M-2234-56;SPHC", "PACK2D;M-2234-56;SPHC" }) {
					Op.Scan(F.TbxCuttingMatNo, Label);
					Op.Until(() => F.LblStatus.Visible);
					Assert.Equal("Matched", Op.Get(() => F.LblStatus.Text));
					Assert.Equal("M-2234-56", Op.Get(() => F.TbxCuttingMatNo.Text));
					// Clear resets the plan, so the plan is scanned again, and the loop waits for
					// focus to return to the cut material box before the next label.
					Op.Click(F.BtnClear);
					Op.Scan(F.TbxPlanNo, "PL26120002-1/1");
					Op.Until(() => F.TbxCuttingMatNo.Focused);
				}
				// A bare number without its last part is refused with a message and never reaches
				// matching.
				Op.Scan(F.TbxCuttingMatNo, "M-2234");
				Assert.Equal("Incorrect M/C No.", Op.Message());
				// A well-formed label of another material is accepted but marked Mismatched in
				// orange-red, and Submit stays off.
				Op.Scan(F.TbxCuttingMatNo, "MAT2D;M-1234-56;SPCC");
				Op.Until(() => F.LblStatus.Visible);
				Assert.Equal("Mismatched", Op.Get(() => F.LblStatus.Text));
				Assert.Equal(Color.OrangeRed, Op.Get(() => F.LblStatus.BackColor));
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void ProcessNumbers_ComeFromTheScanAndAreReusedWhenTyped()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Login();
				// The -1/2 suffix sends PL26120001 to the SEMI lookup, which has nothing for it.
				// The message names only the part before the dash.
				Op.Scan(F.TbxPlanNo, "PL26120001-1/2");
				Assert.Equal("SEMI FOR Planning No. [PL26120001] Not Found.", Op.Message());
				Op.Scan(F.TbxPlanNo, "PL26129999-1/2");
				Assert.Equal("Planning No. [PL26129999] Not Found or Already processed", Op.Message());
				// A short number is still cut at the dash and reported as not found.
				Op.Scan(F.TbxPlanNo, "PL2612-1/1");
				Assert.Equal("Planning No. [PL2612] Not Found or Already processed", Op.Message());
				// Typed without a suffix, the number reuses the process of the last scan, -1/2
				// here, so PL26120003 opens the SEMI panel with its three packs.
				Op.Type(F.TbxPlanNo, "PL26120003");
				Op.Until(() => F.PnlSemi.Visible);
				Assert.Equal(3, Op.Get(() => ((DataTable)F.DataGrid1.DataSource).Rows.Count));
			}
		}

		[Fact]
		public void MasterListIDs_WithoutDashOrSlashOrOfAnotherMillAreRefusedScannedOrTyped()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120004-1/1");
				// A typed match of M-4234-56 opens the master list panel, so the IDs below are
				// checked against this plan.
				Op.Type(F.TbxCuttingMatNo, "M-4234-56");
				Op.Until(() => F.PnlMasterList.Visible);
				// ML0004 has neither dash nor slash and ML-0004 has no slash. Both are refused,
				// and typing gives the same message as scanning.
				Op.Scan(F.TbxMasterID, "ML0004");
				Assert.Equal("Incorrect Master List ID", Op.Message());
				Op.Scan(F.TbxMasterID, "ML-0004");
				Assert.Equal("Incorrect Master List ID", Op.Message());
				Op.Type(F.TbxMasterID, "ML-0004");
				Assert.Equal("Incorrect Master List ID", Op.Message());
				// This ID is well formed, but its entry's mill, NSC, differs from the plan's. The
				// entry is still shown while the status says Mismatched and Submit stays off.
				Op.Scan(F.TbxMasterID, "ML-0004/PC-4004");
				Op.Until(() => F.LblMasterListStatus.Visible);
				Assert.Equal("Master List Mismatched", Op.Get(() => F.LblMasterListStatus.Text));
				Assert.Equal(Color.OrangeRed, Op.Get(() => F.LblMasterListStatus.BackColor));
				Assert.Equal("NSC", Op.Get(() => F.TbxMasterMill.Text));
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
				// Typing the same ID gives the same result as scanning it.
				Op.Type(F.TbxMasterID, "ML-0004/PC-4004");
				Assert.Equal("Master List Mismatched", Op.Get(() => F.LblMasterListStatus.Text));
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
			}
		}

		[Fact]
		public void SemiPacks_OnlyListedPacksMatchAndEachMatchedPackIsSubmitted()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120003-1/2");
				// In the SEMI panel only SEMI2D labels are accepted, so a MAT2D label is refused
				// by its type.
				Op.Scan(null, "MAT2D;S-3234-56;SPCC");
				Assert.Equal("Unknow Label Type.", Op.Message());
				// SP0004 is not among the plan's packs, so it is marked Mismatched.
				Op.Scan(null, "SEMI2D;SP0004;S-3234-56;1.2x300");
				Op.Until(() => F.LblSemiStatus.Visible);
				Assert.Equal("Mismatched", Op.Get(() => F.LblSemiStatus.Text));
				Assert.False(Op.Get(() => F.BtnSubmit.Enabled));
				// The packs are scanned as 1, 3, 2, and Submit comes on only once all three listed
				// packs match.
				Op.Scan(null, "SEMI2D;SP0001;S-3234-56;1.2x600");
				Op.Scan(null, "SEMI2D;SP0003;S-3234-56;1.2x600");
				Op.Scan(null, "SEMI2D;SP0002;S-3234-56;1.2x600");
				Op.Until(() => F.BtnSubmit.Enabled);
				Op.Click(F.BtnSubmit);
				Assert.Equal("Submit with Successfully.", Op.Message());
				// There is one submission per pack, in the order SP0001, SP0002, SP0003 rather
				// than scan order. Each carries the plan number without its suffix.
				Assert.Equal(new[] { "SP0001", "SP0002", "SP0003" }, Op.Service.Submissions.Select(S => S[1]));
				Assert.All(Op.Service.Submissions, S => Assert.Equal("PL26120003", S[0]));
			}
		}

		[Fact]
		public void RefusedSubmission_ShowsTheServiceMessageAndKeepsSubmitEnabled()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Plan("PL26120002-1/1");
				// Round 0 submits and then starts over with the same plan. Round 1 submits the
				// same plan and material again.
				for (int Round = 0; Round < 2; Round++) {
					Op.Type(F.TbxCuttingMatNo, "M-2234-56");
					Op.Until(() => F.BtnSubmit.Enabled);
					Op.Click(F.BtnSubmit);
					if (Round == 0) {
						Assert.Equal("Submit with Successfully.", Op.Message());
						Op.Click(F.BtnClear);
						Op.Type(F.TbxPlanNo, "PL26120002");
					}
				}
				// The service's refusal text is shown as given, and Submit stays on for another
				// attempt. The service recorded only the first submission.
				Assert.Equal("Planning No. [PL26120002] No. [M-2234-56] already submitted.", Op.Message());
				Assert.True(Op.Get(() => F.BtnSubmit.Enabled));
				Assert.Single(Op.Service.Submissions);
			}
		}
	}
}
