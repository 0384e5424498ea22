// The web reference to the QuasaRa web service, in the shape wsdl.exe generates: a SOAP 1.1
// document/literal client with one method per operation. The data types are in Types.cs.
namespace QuasaRa.Addins.Common.SCWebService
{
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;

    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "ServiceSoap", Namespace = Service.Namespace)]
    public partial class Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// The XML namespace of the binding and of every request and response element; it is
        /// repeated as a literal in the XmlType attributes of Types.cs, so a change has to be made
        /// in both places or the data types stop matching.
        /// </summary>
        public const string Namespace = "http://quasara.example/";
        /// <summary>
        /// Prefix of each SOAPAction header; each method appends its operation name, so Login sends
        /// the namespace followed by ISCWebService/Login.
        /// </summary>
        const string Action = Namespace + "ISCWebService/";

        // The vendor's address; the environment variable QUASARA_SERVICE_URL overrides it.
        public const string DefaultUrl = "https://service.quasara.example/SCWebService.asmx";

        /// <summary>
        /// Url is chosen once per instance; QuasaRaManager creates a single instance lazily, so the
        /// variable is read the first time the service is needed.
        /// </summary>
        public Service()
        {
            string url = System.Environment.GetEnvironmentVariable("QUASARA_SERVICE_URL");
            // An unset or empty variable falls back to DefaultUrl; any other value is used as
            // given, without checks.
            this.Url = string.IsNullOrEmpty(url) ? DefaultUrl : url;
        }

        /// <summary>
        /// Wrapped literal style puts the arguments as child elements of a CheckVersion element in
        /// Namespace, and the reply's first child becomes results[0].
        /// </summary>
        [SoapDocumentMethod(Action + "CheckVersion", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckVersion(string productName, string version)
        {
            // Invoke looks the method up by this name, so the string has to stay equal to the C#
            // method name; the array order follows the parameter list.
            object[] results = this.Invoke("CheckVersion", new object[] { productName, version });
            // QuasaRaManager.IsValidVersion treats a null or empty string as accepted and any
            // other text as the refusal message.
            return (string)results[0];
        }

        /// <summary>
        /// The reply carries no return value; a service fault still surfaces to the caller as
        /// SoapException.
        /// </summary>
        [SoapDocumentMethod(Action + "LogToolbarCommand", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void LogToolbarCommand(string sessionId, string productName, string version, string command, string hostVersion)
        {
            // sessionId is whatever Login last returned, or null if no login has happened or the
            // last one failed.
            this.Invoke("LogToolbarCommand", new object[] { sessionId, productName, version, command, hostVersion });
        }

        /// <summary>
        /// A refused login arrives as a SOAP fault; QuasaRaManager.Login catches that SoapException
        /// and turns its message into a QuasaRaException.
        /// </summary>
        [SoapDocumentMethod(Action + "Login", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Login(string emailAddress, string password)
        {
            object[] results = this.Invoke("Login", new object[] { emailAddress, password });
            // The returned string is the session id that every other call except CheckVersion
            // passes as its first argument.
            return (string)results[0];
        }

        /// <summary>
        /// The serializer rebuilds the DataSet from its XML form; its table and column layout comes
        /// from the service.
        /// </summary>
        [SoapDocumentMethod(Action + "GetMailMergeTemplates", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetMailMergeTemplates(string sessionId)
        {
            object[] results = this.Invoke("GetMailMergeTemplates", new object[] { sessionId });
            return (DataSet)results[0];
        }

        /// <summary>
        /// The base64Binary mapping carries the file bytes as Base64 text in the reply; the caller
        /// writes them unchanged to a temp file.
        /// </summary>
        [SoapDocumentMethod(Action + "DownloadDocument", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(DataType = "base64Binary")]
        public byte[] DownloadDocument(string sessionId, int documentId)
        {
            object[] results = this.Invoke("DownloadDocument", new object[] { sessionId, documentId });
            return (byte[])results[0];
        }

        /// <summary>
        /// onlyMine and onlyActive are sent as boolean elements; the filtering itself is left to
        /// the service.
        /// </summary>
        [SoapDocumentMethod(Action + "FindItems", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet FindItems(string sessionId, string itemType, string searchText, bool onlyMine, bool onlyActive)
        {
            object[] results = this.Invoke("FindItems", new object[] { sessionId, itemType, searchText, onlyMine, onlyActive });
            return (DataSet)results[0];
        }

        /// <summary>
        /// GetAccount through GetOrder share one shape: a session id plus a record id, with the
        /// result cast to the matching WS_ type from Types.cs.
        /// </summary>
        [SoapDocumentMethod(Action + "GetAccount", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Account GetAccount(string sessionId, int accountId)
        {
            object[] results = this.Invoke("GetAccount", new object[] { sessionId, accountId });
            // The cast throws InvalidCastException only if the deserialized value has another
            // type; a null result passes through as null.
            return (WS_Account)results[0];
        }

        [SoapDocumentMethod(Action + "GetContact", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Contact GetContact(string sessionId, int contactId)
        {
            object[] results = this.Invoke("GetContact", new object[] { sessionId, contactId });
            return (WS_Contact)results[0];
        }

        [SoapDocumentMethod(Action + "GetProject", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Project GetProject(string sessionId, int projectId)
        {
            object[] results = this.Invoke("GetProject", new object[] { sessionId, projectId });
            return (WS_Project)results[0];
        }

        [SoapDocumentMethod(Action + "GetOpportunity", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Opportunity GetOpportunity(string sessionId, int opportunityId)
        {
            // QuasaRaManager.GetItemForMerge picks this call for item type "Opportunity"; the
            // Opportunity_Id of the result later feeds GetOpportunityLineItems.
            object[] results = this.Invoke("GetOpportunity", new object[] { sessionId, opportunityId });
            return (WS_Opportunity)results[0];
        }

        [SoapDocumentMethod(Action + "GetOrder", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Order GetOrder(string sessionId, int orderId)
        {
            object[] results = this.Invoke("GetOrder", new object[] { sessionId, orderId });
            // The ORDER_ID of this result is what GetOrderLineItems later receives through
            // QuasaRaManager.
            return (WS_Order)results[0];
        }

        /// <summary>
        /// The request carries only the session id; QuasaRaManager.GetItemForMerge therefore drops
        /// itemId for "User" and "Organization".
        /// </summary>
        [SoapDocumentMethod(Action + "GetUser", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_User_Merge GetUser(string sessionId)
        {
            object[] results = this.Invoke("GetUser", new object[] { sessionId });
            return (WS_User_Merge)results[0];
        }

        [SoapDocumentMethod(Action + "GetOrganization", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Organization GetOrganization(string sessionId)
        {
            object[] results = this.Invoke("GetOrganization", new object[] { sessionId });
            return (WS_Organization)results[0];
        }

        /// <summary>
        /// The id comes from WS_Opportunity.Opportunity_Id, because QuasaRaManager takes the whole
        /// opportunity and unwraps it.
        /// </summary>
        [SoapDocumentMethod(Action + "GetOpportunityLineItems", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Opp_Line_Item[] GetOpportunityLineItems(string sessionId, int opportunityId)
        {
            object[] results = this.Invoke("GetOpportunityLineItems", new object[] { sessionId, opportunityId });
            return (WS_Opp_Line_Item[])results[0];
        }

        /// <summary>
        /// Mirrors GetOpportunityLineItems, with the id taken from WS_Order.ORDER_ID.
        /// </summary>
        [SoapDocumentMethod(Action + "GetOrderLineItems", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_Order_Line_Item[] GetOrderLineItems(string sessionId, int orderId)
        {
            object[] results = this.Invoke("GetOrderLineItems", new object[] { sessionId, orderId });
            return (WS_Order_Line_Item[])results[0];
        }
    }
}
