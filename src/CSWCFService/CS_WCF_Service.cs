/*
 * Wraps six operations of the CS WCF Service as typed calls. Each method passes its arguments, in
 * declaration order, to SoapHttpClientProtocol.Invoke under its own operation name and casts the
 * first element of the returned array. The five getters take that element as a DataTable; Submit
 * also reads back its ref Message from the second element.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace CS_Cutting_Mat_Check_MC3100_WCF.CSWCFService
{
	// The program's client of the CS WCF Service: SOAP 1.1, document/literal, namespace
	// http://tempuri.org/. Form1_Load points Url at the chosen server.
	[WebServiceBinding(Name = "BasicHttpBinding_ICS_WCF_Service", Namespace = "http://tempuri.org/")]
	[SoapDocumentService(Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
	public class CS_WCF_Service : SoapHttpClientProtocol
	{
		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/GetUser")]
		public DataTable GetUser()
		{
			return (DataTable)Invoke("GetUser", new object[0])[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/CUT_MAT_CH_GetPlaningData")]
		public DataTable CUT_MAT_CH_GetPlaningData()
		{
			return (DataTable)Invoke("CUT_MAT_CH_GetPlaningData", new object[0])[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/CUT_MAT_CH_GetMasterList")]
		public DataTable CUT_MAT_CH_GetMasterList()
		{
			return (DataTable)Invoke("CUT_MAT_CH_GetMasterList", new object[0])[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/CUT_MAT_CH_GetSEMIData")]
		public DataTable CUT_MAT_CH_GetSEMIData()
		{
			return (DataTable)Invoke("CUT_MAT_CH_GetSEMIData", new object[0])[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/CUT_MAT_CH_GetSEMIPack")]
		public DataTable CUT_MAT_CH_GetSEMIPack(string MATNO, string SIZE)
		{
			// Invoke matches arguments by position, so MATNO must come before SIZE as the
			// operation declares them.
			return (DataTable)Invoke("CUT_MAT_CH_GetSEMIPack", new object[] { MATNO, SIZE })[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ICS_WCF_Service/CUT_MAT_CH_Submit")]
		public bool CUT_MAT_CH_Submit(string PlanNo, string MatNo, string UserID, ref string Message)
		{
			// Message is a ref parameter, so it is sent as well as returned. Invoke places the
			// return value first and the ref values after it.
			object[] Results = Invoke("CUT_MAT_CH_Submit", new object[] { PlanNo, MatNo, UserID, Message });
			// Results[1] is the Message the service sent back and Results[0] the bool result. A
			// call the service faults throws from Invoke before either is read.
			Message = (string)Results[1];
			return (bool)Results[0];
		}
	}
}
