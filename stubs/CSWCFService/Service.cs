// Stand-in for the CS WCF Service, a server that can't be had here: a console program that
// listens on localhost, on the port given on its command line (8080 when none is given), and
// answers the SOAP 1.1 calls of CS_WCF_Service from the sample data in CSWCFService.xml.
// Submissions are kept in memory for the run and printed on the console.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CSWCFService
{
	public class Service
	{
		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Tns = "http://tempuri.org/";
		private readonly DataSet Data = new DataSet();
		private readonly HttpListener Listener = new HttpListener();
		// Plan number, material or pack number, user ID and time of each submission.
		public readonly List<string[]> Submissions = new List<string[]>();

		public Service(int Port)
		{
			Data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CSWCFService.xml"));
			Data.Tables["PLANNING"].PrimaryKey = new DataColumn[] { Data.Tables["PLANNING"].Columns["PLANNING_NO"] };
			Listener.Prefixes.Add("http://localhost:" + Port + "/");
			Listener.Start();
		}

		public static void Main(string[] args)
		{
			int Port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			Service Service = new Service(Port);
			Console.WriteLine("CS WCF Service stand-in listening on http://localhost:" + Port + "/");
			Service.Serve();
		}

		// Answers one call after another until Stop.
		public void Serve()
		{
			while (Listener.IsListening) {
				HttpListenerContext Context;
				try {
					Context = Listener.GetContext();
				} catch (HttpListenerException) {
					return;
				}
				try {
					Reply(Context);
				} catch (Exception ex) {
					Console.WriteLine(ex.Message);
					Context.Response.StatusCode = 500;
				}
				Context.Response.Close();
			}
		}

		public void Stop()
		{
			Listener.Close();
		}

		private void Reply(HttpListenerContext Context)
		{
			XmlDocument Request = new XmlDocument();
			Request.Load(Context.Request.InputStream);
			XmlElement Call = (XmlElement)Request.GetElementsByTagName("Body", Soap)[0].FirstChild;
			// The answer is written out only once it is whole, so that a failed call can still
			// answer 500.
			MemoryStream Answer = new MemoryStream();
			XmlWriterSettings Settings = new XmlWriterSettings();
			Settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter W = XmlWriter.Create(Answer, Settings)) {
				W.WriteStartElement("s", "Envelope", Soap);
				W.WriteStartElement("s", "Body", Soap);
				W.WriteStartElement(Call.LocalName + "Response", Tns);
				W.WriteStartElement(Call.LocalName + "Result", Tns);
				switch (Call.LocalName) {
					case "GetUser":
						WriteTable(W, Data.Tables["USERS"]);
						break;
					case "CUT_MAT_CH_GetPlaningData":
						DataTable Plans = Data.Tables["PLANNING"].Clone();
						foreach (DataRow RW in Data.Tables["PLANNING"].Rows) {
							if (!Submitted(RW["PLANNING_NO"].ToString(), RW["MAT_NO"].ToString())) {
								Plans.ImportRow(RW);
							}
						}
						WriteTable(W, Plans);
						break;
					case "CUT_MAT_CH_GetMasterList":
						WriteTable(W, Data.Tables["MASTER_LIST"]);
						break;
					case "CUT_MAT_CH_GetSEMIData":
						WriteTable(W, Data.Tables["SEMI_DATA"]);
						break;
					case "CUT_MAT_CH_GetSEMIPack":
						string MatNo = Arg(Call, "MATNO");
						string Size = Arg(Call, "SIZE");
						DataTable Packs = new DataTable("SEMI_PACK");
						Packs.Columns.Add("SEMI_NO");
						Packs.Columns.Add("SIZE");
						foreach (DataRow RW in Data.Tables["SEMI_PACK"].Rows) {
							if (RW["MAT_NO"].ToString() == MatNo && RW["SIZE"].ToString() == Size) {
								Packs.Rows.Add(RW["SEMI_NO"], RW["SIZE"]);
							}
						}
						WriteTable(W, Packs);
						break;
					case "CUT_MAT_CH_Submit":
						string Message = Submit(Arg(Call, "PlanNo"), Arg(Call, "MatNo"), Arg(Call, "UserID"));
						W.WriteString(Message == "" ? "true" : "false");
						W.WriteEndElement();
						W.WriteElementString("Message", Tns, Message);
						break;
					default:
						throw new InvalidOperationException("Unknown operation " + Call.LocalName);
				}
				W.WriteEndDocument();
			}
			Context.Response.ContentType = "text/xml; charset=utf-8";
			Answer.WriteTo(Context.Response.OutputStream);
		}

		private static string Arg(XmlElement Call, string Name)
		{
			XmlElement Value = Call[Name, Tns];
			return Value == null ? "" : Value.InnerText;
		}

		private static void WriteTable(XmlWriter W, DataTable Table)
		{
			((IXmlSerializable)Table).WriteXml(W);
		}

		private bool Submitted(string PlanNo, string MatNo)
		{
			return Submissions.Exists(S => S[0] == PlanNo && S[1] == MatNo);
		}

		// Records a submission and answers "", or answers why it is refused.
		private string Submit(string PlanNo, string MatNo, string UserID)
		{
			if (Data.Tables["PLANNING"].Rows.Find(PlanNo) == null) {
				return "Planning No. [" + PlanNo + "] Not Found.";
			}
			if (Submitted(PlanNo, MatNo)) {
				return "Planning No. [" + PlanNo + "] No. [" + MatNo + "] already submitted.";
			}
			string[] Submission = { PlanNo, MatNo, UserID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
			Submissions.Add(Submission);
			Console.WriteLine("Submitted: " + string.Join(" ", Submission));
			return "";
		}
	}
}
