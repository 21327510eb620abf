using System.Windows.Forms;

namespace CS_Cutting_Mat_Check_MC3100_WCF.My
{
	// The default form instances that Visual Basic's My.Forms gives: each is created on first use
	// and created anew once it has been disposed.
	internal static class MyProject
	{
		internal static class Forms
		{
			private static Form1 _Form1;
			private static WaitDialog _WaitDialog;
			private static SelectServerForm _SelectServerForm;
			private static InputUserForm _InputUserForm;

			internal static Form1 Form1 {
				get { return Instance(ref _Form1); }
			}

			internal static WaitDialog WaitDialog {
				get { return Instance(ref _WaitDialog); }
			}

			internal static SelectServerForm SelectServerForm {
				get { return Instance(ref _SelectServerForm); }
			}

			internal static InputUserForm InputUserForm {
				get { return Instance(ref _InputUserForm); }
			}

			private static T Instance<T>(ref T Value) where T : Form, new()
			{
				if (Value == null || Value.IsDisposed) {
					Value = new T();
				}
				return Value;
			}
		}
	}
}
