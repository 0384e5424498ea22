// Stand-in for the QuasaRa CRM service, which can't be had here: the SOAP contract that the
// add-in's web reference (QuasaRa.Addins.Common.SCWebService.Service) calls.
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;
using QuasaRa.Addins.Common.SCWebService;

namespace QuasaRaService;

[ServiceContract(Namespace = "http://quasara.example/")]
public interface ISCWebService
{
    [OperationContract] string CheckVersion(string productName, string version);
    [OperationContract] void LogToolbarCommand(string sessionId, string productName, string version, string command, string hostVersion);
    [OperationContract] string Login(string emailAddress, string password);
    // DataSet carries [XmlRoot("DataSet")], which SoapCore would use as the result element's name.
    [OperationContract] [return: XmlElement("GetMailMergeTemplatesResult")] DataSet GetMailMergeTemplates(string sessionId);
    [OperationContract] byte[] DownloadDocument(string sessionId, int documentId);
    [OperationContract] [return: XmlElement("FindItemsResult")] DataSet FindItems(string sessionId, string itemType, string searchText, bool onlyMine, bool onlyActive);
    [OperationContract] WS_Account GetAccount(string sessionId, int accountId);
    [OperationContract] WS_Contact GetContact(string sessionId, int contactId);
    [OperationContract] WS_Project GetProject(string sessionId, int projectId);
    [OperationContract] WS_Opportunity GetOpportunity(string sessionId, int opportunityId);
    [OperationContract] WS_Order GetOrder(string sessionId, int orderId);
    [OperationContract] WS_User_Merge GetUser(string sessionId);
    [OperationContract] WS_Organization GetOrganization(string sessionId);
    [OperationContract] WS_Opp_Line_Item[] GetOpportunityLineItems(string sessionId, int opportunityId);
    [OperationContract] WS_Order_Line_Item[] GetOrderLineItems(string sessionId, int orderId);
}
