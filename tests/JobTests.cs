using System.Drawing;
using Xunit;

namespace CS_Cutting_Mat_Check_MC3100_WCF.Tests
{
	// One short test a job of shared/JOBS.md, through the program as its Main joins it.
	public class JobTests
	{
		[Fact]
		public void Job01_ChooseServer_CancelClosesTheProgram()
		{
			using (Operator Op = new Operator()) {
				SelectServerForm Select = Op.Shown<SelectServerForm>();
				Assert.Equal("WIN2016", Select.CbxServer.Text);
				Op.Click(Select.BtnCancel);
				Assert.True(Op.Ended());
				Assert.Empty(Op.Service.Submissions);
			}
		}

		[Fact]
		public void Job04_ScanPlanningNumber_FillsThePlanAndOpensTheCutMaterialPanel()
		{
			using (Operator Op = new Operator()) {
				Form1 F = Op.Login();
				Op.Scan(F.TbxPlanNo, "PL26120001-1/1");
				Op.Until(() => F.TbxPlanMatNo.Text != "");
				Assert.Equal("PL26120001", Op.Get(() => F.TbxPlanNo.Text));
				Assert.Equal("M-1234-56", Op.Get(() => F.TbxPlanMatNo.Text));
				Assert.Equal("SPCC 1.2x1219x2438", Op.Get(() => F.TbxPlanMatSpec.Text));
				Assert.Equal("PC-1001", Op.Get(() => F.TbxPlanPartCode.Text));
				Assert.Equal("JFE", Op.Get(() => F.TbxPlanMill.Text));
				Assert.True(Op.Get(() => F.PnlCuttingNo.Visible && !F.PnlSemi.Visible && F.TbxCuttingMatNo.Focused));
			}
		}
	}
}
