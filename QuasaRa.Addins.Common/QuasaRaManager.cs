using System.Data;
using System.IO;
using System.Web.Services.Protocols;
using QuasaRa.Addins.Common.SCWebService;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// The add-in's calls to the QuasaRa service. Login keeps the session that the later calls use.
	/// </summary>
	public class QuasaRaManager
	{
		private static Service service;
		private static string sessionId;

		private static Service WebService
		{
			get
			{
				if (service == null)
					service = new Service();
				return service;
			}
		}

		/// <summary>
		/// True when the service supports this version; otherwise raises VersionMismatchException
		/// with the service's message.
		/// </summary>
		public static bool IsValidVersion(string productName, string version)
		{
			string message = WebService.CheckVersion(productName, version);
			if (!string.IsNullOrEmpty(message))
				throw new VersionMismatchException(message);
			return true;
		}

		public static void LogToolbarCommand(string productName, string version, string command, string hostVersion)
		{
			WebService.LogToolbarCommand(sessionId, productName, version, command, hostVersion);
		}

		/// <summary>
		/// Signs in; a refusal raises QuasaRaException with the service's reason.
		/// </summary>
		public static bool Login(string emailAddress, string password)
		{
			try
			{
				sessionId = WebService.Login(emailAddress, password);
			}
			catch (SoapException ex)
			{
				sessionId = null;
				throw new QuasaRaException(ex.Message);
			}
			return true;
		}

		public static DataSet GetMailMergeTemplates()
		{
			return WebService.GetMailMergeTemplates(sessionId);
		}

		/// <summary>
		/// Downloads the document into a local temp file and gives that file's name.
		/// </summary>
		public static string DownloadDocument(int documentId)
		{
			byte[] content = WebService.DownloadDocument(sessionId, documentId);
			string fileName = Path.GetTempFileName();
			File.WriteAllBytes(fileName, content);
			return fileName;
		}

		public static DataSet FindItems(string itemType, string searchText, bool onlyMine, bool onlyActive)
		{
			return WebService.FindItems(sessionId, itemType, searchText, onlyMine, onlyActive);
		}

		/// <summary>
		/// The record of that type and id; "User" and "Organization" give the signed-in user and
		/// their organisation, whatever the id.
		/// </summary>
		public static object GetItemForMerge(string itemType, int itemId)
		{
			switch (itemType)
			{
				case "Account": return WebService.GetAccount(sessionId, itemId);
				case "Contact": return WebService.GetContact(sessionId, itemId);
				case "Project": return WebService.GetProject(sessionId, itemId);
				case "Opportunity": return WebService.GetOpportunity(sessionId, itemId);
				case "Order": return WebService.GetOrder(sessionId, itemId);
				case "User": return WebService.GetUser(sessionId);
				case "Organization": return WebService.GetOrganization(sessionId);
				default: throw new QuasaRaException("Unknown item type: " + itemType);
			}
		}

		public static WS_Opp_Line_Item[] GetOpportunityLineItems(WS_Opportunity opportunity)
		{
			return WebService.GetOpportunityLineItems(sessionId, opportunity.Opportunity_Id);
		}

		public static WS_Order_Line_Item[] GetOrderLineItems(WS_Order order)
		{
			return WebService.GetOrderLineItems(sessionId, order.ORDER_ID);
		}
	}
}
