using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CS_Cutting_Mat_Check_MC3100_WCF.My;
using CSWCFService;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Cutting_Mat_Check_MC3100_WCF.Tests
{
	// Runs the program as its Main does, on a UI thread of its own, against the service stand-in
	// on a free localhost port, and acts on it as the operator would: scans go to the program's
	// standard input, where the scanner stand-in reads them.
	public sealed class Operator : IDisposable
	{
		public readonly Service Service;
		public readonly string Server;
		public Form1 Main;
		private Form1 Loading;
		private volatile bool Loaded;
		private readonly ScanLines Scans = new ScanLines();
		private readonly ManualResetEventSlim Closed = new ManualResetEventSlim();
		private Exception Crash;
		// Every program of the test run runs on this one UI thread, one after another, as it would
		// on the hand-held: Mono's WinForms posts to the first UI thread of a process.
		private static readonly BlockingCollection<Action> Programs = new BlockingCollection<Action>();

		static Operator()
		{
			ManualResetEventSlim Ready = new ManualResetEventSlim();
			Thread UI = new Thread(() => {
				// WinForms opens the display on this thread before the tests' thread looks at a form.
				try {
					new Control().Dispose();
				} finally {
					Ready.Set();
				}
				foreach (Action Program in Programs.GetConsumingEnumerable()) {
					Program();
				}
			});
			UI.IsBackground = true;
			UI.SetApartmentState(ApartmentState.STA);
			UI.Start();
			Ready.Wait();
		}

		public Operator(bool ServiceUp = true)
		{
			TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
			Probe.Start();
			int Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
			Probe.Stop();
			Server = "localhost:" + Port;
			if (ServiceUp) {
				Service = new Service(Port);
				new Thread(Service.Serve) { IsBackground = true }.Start();
			}
			Console.SetIn(Scans);
			Programs.Add(() => {
				try {
					Form1.Main();
					// One test's program must not leave a dialog to the next one's.
					MyProject.Forms.InputUserForm.Dispose();
				} catch (Exception ex) {
					Crash = ex;
				}
				Closed.Set();
			});
		}

		// Types the server's name into the server dialog and presses OK.
		public void ChooseServer()
		{
			SelectServerForm Select = Shown<SelectServerForm>();
			Loading = Wait(() => OpenForms().OfType<Form1>().FirstOrDefault(), "Form1");
			Loading.Shown += (Sender, E) => Loaded = true;
			Act(Select, () => {
				Select.CbxServer.Text = Server;
				Select.BtnOK.PerformClick();
			});
		}

		// Logs in and waits for the main screen.
		public Form1 Login(string UserID = "U001")
		{
			if (Loading == null) {
				ChooseServer();
			}
			Type(Shown<InputUserForm>().TbxUserID, UserID);
			Wait(() => Loaded ? Loading : null, "the main screen");
			return Main = Loading;
		}

		// Logs in and scans a planning number that the service holds.
		public Form1 Plan(string PlanningNo)
		{
			Login();
			Scan(Main.TbxPlanNo, PlanningNo);
			Until(() => Main.TbxPlanMatNo.Text != "");
			return Main;
		}

		public T Shown<T>() where T : Form
		{
			return Wait(() => OpenForms().OfType<T>().FirstOrDefault(F => F.Visible), typeof(T).Name);
		}

		// Waits for the message box, closes it and gives its text.
		public string Message()
		{
			Form Box = Wait(() => OpenForms().FirstOrDefault(F => F.Visible && F.GetType().Name == "MessageBoxForm"), "a message box");
			string Text = (string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box);
			Box.Invoke(new Action(Box.Close));
			// The program goes on once the box's modal loop has ended.
			Wait(() => Box.Modal ? null : Box, "the message box to close");
			return Text;
		}

		// Scans a label, with the given field focused first where one is given.
		public void Scan(TextBox Field, string Label)
		{
			if (Field != null) {
				Get(() => Field.Focus());
			}
			Scans.Lines.Add(Label);
		}

		// Types into a field and presses Enter.
		public void Type(TextBox Field, string Text)
		{
			Act(Field, () => {
				Field.Focus();
				Field.Text = Text;
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field, new object[] { new KeyEventArgs(Keys.Return) });
			});
		}

		public void Click(Button Button)
		{
			Act(Button, Button.PerformClick);
		}

		// Acts on the UI thread without waiting, since the action may open a modal message box.
		public void Act(Control Control, Action Action)
		{
			Control.BeginInvoke(Action);
		}

		// Reads on the UI thread, once the program has handled what came before.
		public T Get<T>(Func<T> Read)
		{
			return (T)(Main ?? OpenForms().First()).Invoke(Read);
		}

		public void Until(Func<bool> Condition)
		{
			Wait(() => Get(Condition) ? "" : null, "the screen to change");
		}

		public bool Ended()
		{
			return Closed.Wait(10000);
		}

		private static Form[] OpenForms()
		{
			try {
				return Application.OpenForms.Cast<Form>().Where(F => !F.IsDisposed).ToArray();
			} catch (InvalidOperationException) {
				return new Form[0];
			}
		}

		private static T Wait<T>(Func<T> Find, string What) where T : class
		{
			for (int Tries = 0; Tries < 400; Tries++) {
				T Found = Find();
				if (Found != null) {
					return Found;
				}
				Thread.Sleep(50);
			}
			throw new TimeoutException("Waited in vain for " + What);
		}

		public void Dispose()
		{
			// A test that failed half-way leaves its dialogs open: they are closed from the top
			// down, so that the next test's program can start.
			for (int Tries = 0; Tries < 40 && !Closed.Wait(250); Tries++) {
				Form Top = OpenForms().LastOrDefault(F => F.Visible);
				if (Top != null) {
					Top.BeginInvoke(new Action(Top.Close));
				}
			}
			Scans.Lines.CompleteAdding();
			if (Service != null) {
				Service.Stop();
			}
			if (Crash != null) {
				throw Crash;
			}
		}

		// Standard input that gives each scan as one line, and ends when the test ends.
		private sealed class ScanLines : TextReader
		{
			public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

			public override string ReadLine()
			{
				string Line;
				return Lines.TryTake(out Line, Timeout.Infinite) ? Line : null;
			}
		}
	}
}
