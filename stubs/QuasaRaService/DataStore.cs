// Stand-in for the QuasaRa CRM service, which can't be had here: the data file's shape, read
// once at start. Each record's owner and active flag are given once, beside the record, and
// copied into the record's owner, active and id fields.
using System.Text.Json;
using QuasaRa.Addins.Common.SCWebService;

namespace QuasaRaService;

public class Product { public string Name; public string DisplayName; public string OldestVersion; }
public class User { public string Email; public string Password; public int OrganizationId; public WS_User_Merge Record; }
public class Organization { public int Id; public WS_Organization Record; }
public class Document { public int Id; public string Owner; public string Name; public string File; }
public class Item<T> { public int Id; public string Owner; public bool Active; public T Record; }
public class ItemWithLines<T, L> : Item<T> { public List<L> LineItems = new(); }

public class DataStore
{
    public List<Product> Products = new();
    public List<Organization> Organizations = new();
    public List<User> Users = new();
    public List<Item<WS_Account>> Accounts = new();
    public List<Item<WS_Contact>> Contacts = new();
    public List<Item<WS_Project>> Projects = new();
    public List<ItemWithLines<WS_Opportunity, WS_Opp_Line_Item>> Opportunities = new();
    public List<ItemWithLines<WS_Order, WS_Order_Line_Item>> Orders = new();
    public List<Document> Documents = new();
    public string TemplateFolder;

    public static DataStore Load(string file)
    {
        var options = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true };
        var data = JsonSerializer.Deserialize<DataStore>(File.ReadAllText(file), options);
        data.TemplateFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "templates");
        foreach (var u in data.Users) { u.Record.User_EmailAddress = u.Email; u.Record.User_Active = 1; }
        foreach (var a in data.Accounts) { a.Record.OWNER_NAME = data.OwnerName(a.Owner); a.Record.IS_ACTIVE = a.Active ? 1 : 0; }
        foreach (var c in data.Contacts) { c.Record.OWNER_NAME = data.OwnerName(c.Owner); c.Record.IS_ACTIVE = c.Active ? 1 : 0; }
        foreach (var p in data.Projects) { p.Record.Project_Owner = data.OwnerName(p.Owner); p.Record.Project_Active = p.Active ? 1 : 0; }
        foreach (var o in data.Opportunities) { o.Record.Opportunity_Owner = data.OwnerName(o.Owner); o.Record.Opportunity_Id = o.Id; }
        foreach (var o in data.Orders) { o.Record.OWNER_NAME = data.OwnerName(o.Owner); o.Record.ORDER_ID = o.Id; }
        return data;
    }

    public User FindUser(string email) =>
        Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));

    public string OwnerName(string email) => FindUser(email)?.Record.User_DisplayName ?? email;
}
