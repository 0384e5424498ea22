// Stand-in for the QuasaRa CRM service, which can't be had here: every answer is computed from
// the data file; sessions live in memory until the stand-in stops.
using System.Collections.Concurrent;
using System.Data;
using System.ServiceModel;
using QuasaRa.Addins.Common.SCWebService;

namespace QuasaRaService;

public class SCWebService : ISCWebService
{
    readonly DataStore data;
    readonly ConcurrentDictionary<string, User> sessions = new();

    public SCWebService(DataStore data) { this.data = data; }

    User SignedIn(string sessionId)
    {
        if (sessionId != null && sessions.TryGetValue(sessionId, out var user)) return user;
        throw new FaultException("Your session has expired. Please login again.");
    }

    static T Find<T>(IEnumerable<Item<T>> items, int id, string type) =>
        (items.FirstOrDefault(i => i.Id == id) ?? throw new FaultException($"The {type} {id} does not exist.")).Record;

    public string CheckVersion(string productName, string version)
    {
        var product = data.Products.FirstOrDefault(p => string.Equals(p.Name, productName, StringComparison.OrdinalIgnoreCase));
        if (product == null) return $"The product {productName} is not supported by QuasaRa.";
        int width = Math.Max(product.OldestVersion.Length, (version ?? "").Length);
        bool supported = string.CompareOrdinal((version ?? "").PadLeft(width, '0'), product.OldestVersion.PadLeft(width, '0')) >= 0;
        return supported ? "" : $"This version of the {product.DisplayName} is no longer supported. Please install the latest version.";
    }

    public void LogToolbarCommand(string sessionId, string productName, string version, string command, string hostVersion)
    {
        var user = SignedIn(sessionId);
        Console.WriteLine($"{DateTime.Now:s} toolbar command: user={user.Email} product={productName} version={version} command={command} host={hostVersion}");
    }

    public string Login(string emailAddress, string password)
    {
        var user = data.FindUser(emailAddress);
        if (user == null || user.Password != password) throw new FaultException("Invalid email address or password.");
        string sessionId = Guid.NewGuid().ToString("N");
        sessions[sessionId] = user;
        return sessionId;
    }

    public DataSet GetMailMergeTemplates(string sessionId)
    {
        var user = SignedIn(sessionId);
        var table = new DataTable("Documents");
        table.Columns.Add("DOCUMENT_ID", typeof(int));
        table.Columns.Add("DOCUMENT_NAME", typeof(string));
        table.Columns.Add("FILE_NAME", typeof(string));
        foreach (var d in data.Documents.Where(d => Owns(user, d.Owner)))
            table.Rows.Add(d.Id, d.Name, d.File);
        var set = new DataSet("Templates");
        set.Tables.Add(table);
        return set;
    }

    public byte[] DownloadDocument(string sessionId, int documentId)
    {
        var user = SignedIn(sessionId);
        var doc = data.Documents.FirstOrDefault(d => d.Id == documentId && Owns(user, d.Owner));
        string path = doc == null ? "" : Path.Combine(data.TemplateFolder, doc.File);
        if (!File.Exists(path)) throw new FaultException($"The document {documentId} could not be found in your Document Library.");
        return File.ReadAllBytes(path);
    }

    public DataSet FindItems(string sessionId, string itemType, string searchText, bool onlyMine, bool onlyActive)
    {
        var user = SignedIn(sessionId);
        DataTable table;
        switch (itemType)
        {
            case "Account":
                table = Table("Accounts", "ACCOUNT_ID", "NAME", "BILLING_CITY", "BILLING_STATE");
                foreach (var i in Matches(data.Accounts, r => r.NAME))
                    table.Rows.Add(i.Id, i.Record.NAME, i.Record.BILLING_CITY, i.Record.BILLING_STATE);
                break;
            case "Contact":
                table = Table("Contacts", "CONTACT_ID", "NAME", "JOB_TITLE", "ACCOUNT_NAME");
                foreach (var i in Matches(data.Contacts, r => r.FIRST_NAME + " " + r.LAST_NAME))
                    table.Rows.Add(i.Id, i.Record.FIRST_NAME + " " + i.Record.LAST_NAME, i.Record.JOB_TITLE, i.Record.ACCOUNT_NAME);
                break;
            case "Project":
                table = Table("Projects", "PROJECT_ID", "NAME", "OWNER");
                foreach (var i in Matches(data.Projects, r => r.Project_Name))
                    table.Rows.Add(i.Id, i.Record.Project_Name, i.Record.Project_Owner);
                break;
            case "Opportunity":
                table = Table("Opportunities", "OPPORTUNITY_ID", "NAME", "OWNER", "STATUS", "REFEERENCE_NUMBER");
                foreach (var i in Matches(data.Opportunities, r => r.Opportunity_Name))
                    table.Rows.Add(i.Id, i.Record.Opportunity_Name, i.Record.Opportunity_Owner, i.Record.Opportunity_Status, i.Record.Opportunity_ReferenceNumber);
                break;
            case "Order":
                table = Table("Orders", "ORDER_ID", "NAME", "OWNER", "STATUS", "REFEERENCE_NUMBER");
                foreach (var i in Matches(data.Orders, r => r.NAME))
                    table.Rows.Add(i.Id, i.Record.NAME, i.Record.OWNER_NAME, i.Record.ORDER_STATUS_NAME, i.Record.REFERENCE_NUMBER);
                break;
            default:
                throw new FaultException($"Unknown item type: {itemType}.");
        }
        var set = new DataSet("Items");
        set.Tables.Add(table);
        return set;

        IEnumerable<Item<T>> Matches<T>(IEnumerable<Item<T>> items, Func<T, string> name) =>
            items.Where(i => (name(i.Record) ?? "").Contains(searchText ?? "", StringComparison.OrdinalIgnoreCase)
                && (!onlyMine || Owns(user, i.Owner)) && (!onlyActive || i.Active));
    }

    static DataTable Table(string name, string idColumn, params string[] columns)
    {
        var table = new DataTable(name);
        table.Columns.Add(idColumn, typeof(int));
        foreach (var c in columns) table.Columns.Add(c, typeof(string));
        return table;
    }

    static bool Owns(User user, string owner) => string.Equals(user.Email, owner, StringComparison.OrdinalIgnoreCase);

    public WS_Account GetAccount(string sessionId, int accountId) { SignedIn(sessionId); return Find(data.Accounts, accountId, "account"); }
    public WS_Contact GetContact(string sessionId, int contactId) { SignedIn(sessionId); return Find(data.Contacts, contactId, "contact"); }
    public WS_Project GetProject(string sessionId, int projectId) { SignedIn(sessionId); return Find(data.Projects, projectId, "project"); }
    public WS_Opportunity GetOpportunity(string sessionId, int opportunityId) { SignedIn(sessionId); return Find(data.Opportunities, opportunityId, "opportunity"); }
    public WS_Order GetOrder(string sessionId, int orderId) { SignedIn(sessionId); return Find(data.Orders, orderId, "order"); }
    public WS_User_Merge GetUser(string sessionId) => SignedIn(sessionId).Record;

    public WS_Organization GetOrganization(string sessionId)
    {
        var user = SignedIn(sessionId);
        return (data.Organizations.FirstOrDefault(o => o.Id == user.OrganizationId) ?? throw new FaultException("Your organization does not exist.")).Record;
    }

    public WS_Opp_Line_Item[] GetOpportunityLineItems(string sessionId, int opportunityId)
    {
        SignedIn(sessionId);
        var opp = data.Opportunities.FirstOrDefault(o => o.Id == opportunityId) ?? throw new FaultException($"The opportunity {opportunityId} does not exist.");
        return opp.LineItems.ToArray();
    }

    public WS_Order_Line_Item[] GetOrderLineItems(string sessionId, int orderId)
    {
        SignedIn(sessionId);
        var order = data.Orders.FirstOrDefault(o => o.Id == orderId) ?? throw new FaultException($"The order {orderId} does not exist.");
        return order.LineItems.ToArray();
    }
}
