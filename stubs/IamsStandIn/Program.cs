// Stand-in for the outside sign-in services that GarviNix.SSO calls, which cannot be had here:
// the portal's UIPService (ValidateToken) and the IAMS ACL (CheckUserAccessRight, CheckUserAccessRight3)
// and HRManager (GetUserInfoByAccount, GetUserInfoByUserID) web services, for IAP, GZ and SD alike.
// It is not those services: it answers their SOAP calls on http://127.0.0.1:8081 from users.json beside it.
using System.Text.Json;
using System.Xml.Linq;

var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")));
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace types = "http://iamsweb.example/WS/";
XNamespace detail = "http://iamsweb.pelnotec.example/WS/";

var app = WebApplication.CreateBuilder(args).Build();
app.MapPost("/{**path}", async (HttpRequest request) =>
{
    var call = (await XDocument.LoadAsync(request.Body, LoadOptions.None, default)).Root.Element(soap + "Body").Elements().First();
    string Arg(string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
    bool systemAccountOk = Arg("sysAccount") == data.SysAccount && Arg("sysPassword") == data.SysPassword;
    XElement Member(string name, params object[] value) => new XElement(types + name, value);

    XElement CheckRight(User user, string who)
    {
        string system = Arg("accessSystemID");
        bool allowed = systemAccountOk && user != null && user.Systems.Contains(system, StringComparer.OrdinalIgnoreCase);
        string message = !systemAccountOk ? "wrong system account or password"
            : user == null ? "no such user: " + who
            : allowed ? user.UserID : "user " + user.LoginID + " may not use system " + system;
        return new XElement("result", Member("appAuth", systemAccountOk ? 0 : 1), Member("returnValue", allowed), Member("returnMessage", message));
    }

    XElement UserInfo(User user)
    {
        var result = new List<object> { Member("appAuth", systemAccountOk ? 0 : 1) };
        if (user != null)
            result.Add(Member("userInfo", Member("UserDetail", new XElement(detail + "UserID", user.UserID),
                new XElement(detail + "UserName", user.UserName), new XElement(detail + "LoginID", user.LoginID))));
        return new XElement("result", result);
    }

    User ByLogin(string loginID) => data.Users.FirstOrDefault(u => string.Equals(u.LoginID, loginID, StringComparison.OrdinalIgnoreCase));
    User ByID(string userID) => data.Users.FirstOrDefault(u => u.UserID == userID);

    string method = call.Name.LocalName;
    XElement result;
    switch (method)
    {
        case "ValidateToken":
            // rpc/encoded: an unqualified <result> holding unqualified AuthResult fields
            string account = data.Tokens.GetValueOrDefault(Arg("String_1"));
            result = new XElement("result", new XElement("account", account ?? ""), new XElement("authResult", account != null),
                new XElement("authMsg", account != null ? "" : "token not valid or expired: " + Arg("String_1")));
            break;
        case "CheckUserAccessRight3": result = CheckRight(ByLogin(Arg("loginID")), Arg("loginID")); break;
        case "CheckUserAccessRight": result = CheckRight(ByID(Arg("userID")), Arg("userID")); break;
        case "GetUserInfoByAccount": result = UserInfo(ByLogin(Arg("account"))); break;
        case "GetUserInfoByUserID": result = UserInfo(ByID(Arg("userID"))); break;
        default:
            var fault = new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", "the stand-in has no method " + method));
            return Results.Text(new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", fault))).ToString(),
                "text/xml; charset=utf-8", statusCode: 500);
    }
    if (method != "ValidateToken")
        result.Name = call.Name.Namespace + (method + "Result");
    var envelope = new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement(call.Name.Namespace + (method + "Response"), result)));
    return Results.Text(new XDocument(envelope).ToString(), "text/xml; charset=utf-8");
});
app.Run("http://127.0.0.1:8081");

record User(string UserID, string LoginID, string UserName, string[] Systems);
record Data(string SysAccount, string SysPassword, User[] Users, Dictionary<string, string> Tokens);
