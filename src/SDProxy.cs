/*
 * Client proxies that call two remote SOAP services over HTTP: one manages access-control nodes
 * and roles, the other returns user and organisation records. Every public call puts its arguments
 * into an object array in declared order and passes it, with the operation name, to the inherited
 * Invoke or BeginInvoke, which serializes a document/literal wrapped request and returns the reply
 * values. Element zero of the reply is cast to the declared result type. Each proxy picks its
 * endpoint once, in its constructor, from an application setting. The plain data classes name the
 * SOAP types their fields are mapped to.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml;

namespace GarviNix.SSO {

/// <summary>
/// Data holder whose SOAP type name and namespace are given by the attribute. The serializer
/// matches fields by name, so renaming a public field changes the element it maps to.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("UserInfoDetail", "http://iams.corp.example/types/WebService")]
public class UserInfoDetail {
    
    /// <summary>
    /// Both fields are strings that stay null when the matching element is missing from a reply.
    /// </summary>
    public System.String userid;
    
    public System.String username;
}

/// <summary>
/// Result shape with two integer codes. How the values are read is left to the caller, since no
/// method in these proxies returns this type.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("LoginResult", "http://iams.corp.example/types/WebService")]
public class LoginResult {
    
    /// <summary>
    /// An int defaults to 0, so an absent element cannot be told apart from a real 0 value.
    /// </summary>
    public System.Int32 appAuth;
    
    public System.Int32 returnValue;
}

/// <summary>
/// Result shape whose boolean and string fields are read together with the integer code.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("SendSMSResult", "http://iams.corp.example/types/WebService")]
public class SendSMSResult {
    
    public System.Int32 appAuth;
    
    /// <summary>
    /// A bool defaults to false, so a missing element reads the same as an explicit false.
    /// </summary>
    public System.Boolean returnValue;
    
    public System.String sendSMSID;
}

/// <summary>
/// Wraps an integer code together with an array of detail records.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("SMSResult", "http://iams.corp.example/types/WebService")]
public class SMSResult {
    
    public System.Int32 appAuth;
    
    /// <summary>
    /// If the reply has no such element, the XML serializer leaves the array null rather than
    /// empty, so callers should check for null before looping.
    /// </summary>
    public smsDetail[] smsInfo;
}

/// <summary>
/// One record in the array held by SMSResult. Its two ID strings and the sender fields are copied
/// as received, with no checks.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("smsDetail", "http://iams.corp.example/types/WebService")]
public class smsDetail {
    
    public System.String receivedSMSID;
    
    public System.String sendSMSID;
    
    public System.String fromUserID;
    
    public System.String fromMobile;
    
    public System.String content;
    
    /// <summary>
    /// DateTime is a value type, so if the element is absent the field keeps default(DateTime)
    /// instead of null.
    /// </summary>
    public System.DateTime replytime;
}

/// <summary>
/// Same layout as SMSResult: an integer code plus an array of KWSMSDetail records.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("KWSMSResult", "http://iams.corp.example/types/WebService")]
public class KWSMSResult {
    
    public System.Int32 appAuth;
    
    /// <summary>
    /// Stays null when the element is missing, just as smsInfo does.
    /// </summary>
    public KWSMSDetail[] kwSMSInfo;
}

/// <summary>
/// One record in the KWSMSResult array: an ID, a sender number, a content string and a timestamp.
/// </summary>
[System.Xml.Serialization.SoapTypeAttribute("KWSMSDetail", "http://iams.corp.example/types/WebService")]
public class KWSMSDetail {
    
    public System.String receivedKWsmsid;
    
    public System.String fromMobile;
    
    public System.String exContent;
    
    /// <summary>
    /// Like replytime, a missing element leaves this at default(DateTime).
    /// </summary>
    public System.DateTime receivedtime;
}

/// <summary>
/// Proxy for the access-control service. Each operation has a blocking form plus a Begin/End pair.
/// DebuggerStepThrough makes the debugger step over these wrappers, and DesignerCategory("code")
/// opens the class in code view rather than a designer. The binding attribute names the service
/// binding that every method's SOAP metadata refers to.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ACLSoap", Namespace="http://iams.branch.example/WebService/")]
public class SDACL : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Reads the URL choice once per instance. Changing the setting later has no effect on proxies
    /// that already exist, though the public Url property can still be set by hand.
    /// </summary>
    public SDACL() {
        // AppSettings returns null when the key is missing, and the null check on the next line
        // guards against that.
        string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["__WebServiceTest__"];
        // The comparison ignores letter case by upper-casing first, so "true", "True" and "TRUE"
        // all pick the first endpoint. Any other value, including a missing key, falls through to
        // the else branch.
        if ((urlSetting != null) && (urlSetting.ToUpper() == "TRUE")) {
            this.Url = "http://tiams.branch.example/WebService/ACL.asmx";
        }
        else {
            // Default endpoint, used whenever the setting does not read as true.
            this.Url = "http://iams.branch.example/WebService/ACL.asmx";
        }
    }
    
    /// <summary>
    /// The attribute sets the SOAPAction header, the request and response namespaces, and literal
    /// wrapped encoding. With wrapped style each parameter name becomes a child element name, so
    /// renaming a parameter changes what is sent.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/CheckUserAccessRight", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public CheckResult CheckUserAccessRight(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.String accessSystemID) {
        // The string passed to Invoke must equal this C# method's name, because the base class
        // looks up the method's SOAP metadata by that name. The array order must match the
        // parameter list.
        object[] results = this.Invoke("CheckUserAccessRight", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID,
                    accessSystemID});
        // The first reply value is cast to CheckResult. A null reply value passes through as null,
        // and a value of another type throws InvalidCastException.
        return ((CheckResult)(results[0]));
    }
    
    /// <summary>
    /// Starts the same call without blocking. The returned IAsyncResult must later be passed to
    /// EndCheckUserAccessRight to get the result or any fault.
    /// </summary>
    public System.IAsyncResult BeginCheckUserAccessRight(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.String accessSystemID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CheckUserAccessRight", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID,
                    accessSystemID}, callback, asyncState);
    }
    
    /// <summary>
    /// Blocks until the call begun by BeginCheckUserAccessRight completes. Errors raised during the
    /// call, such as SOAP faults, are thrown here instead of from the Begin method.
    /// </summary>
    public CheckResult EndCheckUserAccessRight(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CheckResult)(results[0]));
    }
    
    /// <summary>
    /// Same shape as CheckUserAccessRight, but the fifth argument is a node id and the SOAPAction
    /// differs. Both return CheckResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/CheckACL", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public CheckResult CheckACL(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.String nodeid) {
        object[] results = this.Invoke("CheckACL", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID,
                    nodeid});
        return ((CheckResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous start of CheckACL. The arguments are passed in the same order as in the
    /// blocking form.
    /// </summary>
    public System.IAsyncResult BeginCheckACL(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.String nodeid, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CheckACL", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID,
                    nodeid}, callback, asyncState);
    }
    
    /// <summary>
    /// Finishes a BeginCheckACL call. Passing an IAsyncResult from a different Begin method is not
    /// supported.
    /// </summary>
    public CheckResult EndCheckACL(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CheckResult)(results[0]));
    }
    
    /// <summary>
    /// Sends an XmlNode as one parameter. With literal use, the serializer writes the node as XML
    /// inside its wrapper element rather than as escaped text.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/UpdateACLNodeXmlDom", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ActionResult UpdateACLNodeXmlDom(System.String systemid, System.String sysAccount, System.String sysPassword, System.Xml.XmlNode aclNodeXmlDom) {
        // The node reference is placed in the array as is, and serialization happens during
        // Invoke.
        object[] results = this.Invoke("UpdateACLNodeXmlDom", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    aclNodeXmlDom});
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// The node is passed by reference to BeginInvoke, so changing it before the request is
    /// serialized may change what is sent.
    /// </summary>
    public System.IAsyncResult BeginUpdateACLNodeXmlDom(System.String systemid, System.String sysAccount, System.String sysPassword, System.Xml.XmlNode aclNodeXmlDom, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateACLNodeXmlDom", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    aclNodeXmlDom}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends an UpdateACLNodeXmlDom call and casts the first reply value to ActionResult.
    /// </summary>
    public ActionResult EndUpdateACLNodeXmlDom(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// The widest operation here, with ten arguments. The last two are ints and are sent as
    /// numbers. The others are strings, and null strings are sent according to the serializer's
    /// literal rules.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/UpdateACLNode", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ActionResult UpdateACLNode(System.String systemid, System.String sysAccount, System.String sysPassword, System.String nodeid, System.String pnodeid, System.String nodename, System.String nodedesc, System.String orderNo, System.Int32 ispublic, System.Int32 type) {
        // Ten entries, in the same order as the parameters. Swapping two string entries would
        // still compile but would send the values under the wrong element names.
        object[] results = this.Invoke("UpdateACLNode", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    nodeid,
                    pnodeid,
                    nodename,
                    nodedesc,
                    orderNo,
                    ispublic,
                    type});
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Its argument list and order mirror UpdateACLNode, followed by the usual callback and state
    /// objects.
    /// </summary>
    public System.IAsyncResult BeginUpdateACLNode(System.String systemid, System.String sysAccount, System.String sysPassword, System.String nodeid, System.String pnodeid, System.String nodename, System.String nodedesc, System.String orderNo, System.Int32 ispublic, System.Int32 type, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateACLNode", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    nodeid,
                    pnodeid,
                    nodename,
                    nodedesc,
                    orderNo,
                    ispublic,
                    type}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends an UpdateACLNode call begun by the method above.
    /// </summary>
    public ActionResult EndUpdateACLNode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Takes only the three leading arguments that every operation in both proxies starts with.
    /// Returns ACLNodeResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetAllACLNode", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ACLNodeResult GetAllACLNode(System.String systemid, System.String sysAccount, System.String sysPassword) {
        object[] results = this.Invoke("GetAllACLNode", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword});
        return ((ACLNodeResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetAllACLNode. The callback runs when the reply arrives, and asyncState
    /// is handed back through the IAsyncResult.
    /// </summary>
    public System.IAsyncResult BeginGetAllACLNode(System.String systemid, System.String sysAccount, System.String sysPassword, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetAllACLNode", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetAllACLNode call and casts the first reply value to ACLNodeResult.
    /// </summary>
    public ACLNodeResult EndGetAllACLNode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ACLNodeResult)(results[0]));
    }
    
    /// <summary>
    /// Same three-argument form as GetAllACLNode, but the reply is cast to RoleResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetAllRole", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public RoleResult GetAllRole(System.String systemid, System.String sysAccount, System.String sysPassword) {
        object[] results = this.Invoke("GetAllRole", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword});
        return ((RoleResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous start of GetAllRole.
    /// </summary>
    public System.IAsyncResult BeginGetAllRole(System.String systemid, System.String sysAccount, System.String sysPassword, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetAllRole", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetAllRole call and casts the first reply value to RoleResult.
    /// </summary>
    public RoleResult EndGetAllRole(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((RoleResult)(results[0]));
    }
    
    /// <summary>
    /// Sends three role strings and an int type code. The code is sent as given, with no range
    /// check.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/UpdateRole", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ActionResult UpdateRole(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.String rolename, System.String roledesc, System.Int32 type) {
        object[] results = this.Invoke("UpdateRole", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid,
                    rolename,
                    roledesc,
                    type});
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of UpdateRole, with the same argument order.
    /// </summary>
    public System.IAsyncResult BeginUpdateRole(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.String rolename, System.String roledesc, System.Int32 type, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateRole", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid,
                    rolename,
                    roledesc,
                    type}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends an UpdateRole call and casts the first reply value to ActionResult.
    /// </summary>
    public ActionResult EndUpdateRole(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Sends a role id and one string named as a list. Any joining of several ids into that string
    /// is up to the caller, because the proxy sends it unchanged.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/SetRoleAccess", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ActionResult SetRoleAccess(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.String nodeidList, System.Int32 type) {
        object[] results = this.Invoke("SetRoleAccess", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid,
                    nodeidList,
                    type});
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of SetRoleAccess, taking the same list string.
    /// </summary>
    public System.IAsyncResult BeginSetRoleAccess(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.String nodeidList, System.Int32 type, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetRoleAccess", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid,
                    nodeidList,
                    type}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a SetRoleAccess call and casts the first reply value to ActionResult.
    /// </summary>
    public ActionResult EndSetRoleAccess(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Mirror of SetRoleAccess with the roles swapped: one node id and a list string of roles, sent
    /// unchanged.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/SetACLNodeAccess", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ActionResult SetACLNodeAccess(System.String systemid, System.String sysAccount, System.String sysPassword, System.String nodeid, System.String roleidList, System.Int32 type) {
        object[] results = this.Invoke("SetACLNodeAccess", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    nodeid,
                    roleidList,
                    type});
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of SetACLNodeAccess.
    /// </summary>
    public System.IAsyncResult BeginSetACLNodeAccess(System.String systemid, System.String sysAccount, System.String sysPassword, System.String nodeid, System.String roleidList, System.Int32 type, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetACLNodeAccess", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    nodeid,
                    roleidList,
                    type}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a SetACLNodeAccess call and casts the first reply value to ActionResult.
    /// </summary>
    public ActionResult EndSetACLNodeAccess(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ActionResult)(results[0]));
    }
    
    /// <summary>
    /// Sends one role id and casts the reply to RoleResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetRoleAccessList", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public RoleResult GetRoleAccessList(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid) {
        object[] results = this.Invoke("GetRoleAccessList", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid});
        return ((RoleResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetRoleAccessList.
    /// </summary>
    public System.IAsyncResult BeginGetRoleAccessList(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetRoleAccessList", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetRoleAccessList call and casts the first reply value to RoleResult.
    /// </summary>
    public RoleResult EndGetRoleAccessList(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((RoleResult)(results[0]));
    }
    
    /// <summary>
    /// Its parameter is named roleid and its reply is cast to RoleResult. The wrapped request
    /// therefore carries an element called roleid, and renaming the parameter would change that
    /// element.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetACLNodeAccessList", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public RoleResult GetACLNodeAccessList(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid) {
        object[] results = this.Invoke("GetACLNodeAccessList", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid});
        return ((RoleResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetACLNodeAccessList, with the same roleid element.
    /// </summary>
    public System.IAsyncResult BeginGetACLNodeAccessList(System.String systemid, System.String sysAccount, System.String sysPassword, System.String roleid, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetACLNodeAccessList", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    roleid}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetACLNodeAccessList call and casts the first reply value to RoleResult.
    /// </summary>
    public RoleResult EndGetACLNodeAccessList(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((RoleResult)(results[0]));
    }
}

/// <summary>
/// Second proxy, built the same way as SDACL: same attributes, same endpoint switch and same Invoke
/// pattern. Its operations only read data, returning UserResult, OUResult or LeaderResult.
/// </summary>
[System.Web.Services.WebServiceBindingAttribute(Name="HRManagerSoap", Namespace="http://iams.branch.example/WebService/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SDHRManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Uses the same setting key as SDACL, so one configuration value switches both proxies
    /// together.
    /// </summary>
    public SDHRManager() {
        string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["__WebServiceTest__"];
        // Same case-insensitive test as in SDACL. A missing or non-"true" value selects the else
        // branch.
        if ((urlSetting != null) && (urlSetting.ToUpper() == "TRUE")) {
            this.Url = "http://tiams.branch.example/WebService/HRManager.asmx";
        }
        else {
            this.Url = "http://iams.branch.example/WebService/HRManager.asmx";
        }
    }
    
    /// <summary>
    /// Three-argument call that returns UserResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetAllUserInfo", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public UserResult GetAllUserInfo(System.String systemid, System.String sysAccount, System.String sysPassword) {
        object[] results = this.Invoke("GetAllUserInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword});
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetAllUserInfo.
    /// </summary>
    public System.IAsyncResult BeginGetAllUserInfo(System.String systemid, System.String sysAccount, System.String sysPassword, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetAllUserInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetAllUserInfo call and casts the first reply value to UserResult.
    /// </summary>
    public UserResult EndGetAllUserInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Looks up one user by id. It returns the same UserResult type as the bulk call, so callers
    /// read single and bulk results the same way.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetUserInfoByUserID", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public UserResult GetUserInfoByUserID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID) {
        // The operation name string must match this method's name, as in every call in both
        // proxies.
        object[] results = this.Invoke("GetUserInfoByUserID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID});
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetUserInfoByUserID.
    /// </summary>
    public System.IAsyncResult BeginGetUserInfoByUserID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserInfoByUserID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetUserInfoByUserID call and casts the first reply value to UserResult.
    /// </summary>
    public UserResult EndGetUserInfoByUserID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Same as GetUserInfoByUserID except that the lookup key is an account string.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetUserInfoByAccount", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public UserResult GetUserInfoByAccount(System.String systemid, System.String sysAccount, System.String sysPassword, System.String account) {
        object[] results = this.Invoke("GetUserInfoByAccount", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    account});
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetUserInfoByAccount.
    /// </summary>
    public System.IAsyncResult BeginGetUserInfoByAccount(System.String systemid, System.String sysAccount, System.String sysPassword, System.String account, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserInfoByAccount", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    account}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetUserInfoByAccount call and casts the first reply value to UserResult.
    /// </summary>
    public UserResult EndGetUserInfoByAccount(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// The bool withInherit is sent as an XML boolean after DPID. What it selects is decided by the
    /// service, not by this proxy.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetUserInfoByDPID", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public UserResult GetUserInfoByDPID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String DPID, System.Boolean withInherit) {
        // The argument order must stay DPID, then withInherit, to match the parameter list.
        object[] results = this.Invoke("GetUserInfoByDPID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    DPID,
                    withInherit});
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetUserInfoByDPID.
    /// </summary>
    public System.IAsyncResult BeginGetUserInfoByDPID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String DPID, System.Boolean withInherit, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserInfoByDPID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    DPID,
                    withInherit}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetUserInfoByDPID call and casts the first reply value to UserResult.
    /// </summary>
    public UserResult EndGetUserInfoByDPID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((UserResult)(results[0]));
    }
    
    /// <summary>
    /// Three-argument call that returns OUResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetAllOUInfo", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public OUResult GetAllOUInfo(System.String systemid, System.String sysAccount, System.String sysPassword) {
        object[] results = this.Invoke("GetAllOUInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword});
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetAllOUInfo.
    /// </summary>
    public System.IAsyncResult BeginGetAllOUInfo(System.String systemid, System.String sysAccount, System.String sysPassword, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetAllOUInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetAllOUInfo call and casts the first reply value to OUResult.
    /// </summary>
    public OUResult EndGetAllOUInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Takes a user id like GetUserInfoByUserID, but the reply is cast to OUResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetOUInfoByUserID", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public OUResult GetOUInfoByUserID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID) {
        object[] results = this.Invoke("GetOUInfoByUserID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID});
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetOUInfoByUserID.
    /// </summary>
    public System.IAsyncResult BeginGetOUInfoByUserID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetOUInfoByUserID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    userID}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetOUInfoByUserID call and casts the first reply value to OUResult.
    /// </summary>
    public OUResult EndGetOUInfoByUserID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Same arguments as GetUserInfoByDPID, including withInherit, but the reply is cast to
    /// OUResult.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetOUInfoByDPID", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public OUResult GetOUInfoByDPID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String DPID, System.Boolean withInherit) {
        object[] results = this.Invoke("GetOUInfoByDPID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    DPID,
                    withInherit});
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetOUInfoByDPID.
    /// </summary>
    public System.IAsyncResult BeginGetOUInfoByDPID(System.String systemid, System.String sysAccount, System.String sysPassword, System.String DPID, System.Boolean withInherit, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetOUInfoByDPID", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword,
                    DPID,
                    withInherit}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetOUInfoByDPID call and casts the first reply value to OUResult.
    /// </summary>
    public OUResult EndGetOUInfoByDPID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((OUResult)(results[0]));
    }
    
    /// <summary>
    /// Three-argument call whose reply is cast to LeaderResult. It is the only operation in these
    /// proxies that returns that type.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.branch.example/WebService/GetManagerInfo", RequestNamespace="http://iams.branch.example/WebService/", ResponseNamespace="http://iams.branch.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public LeaderResult GetManagerInfo(System.String systemid, System.String sysAccount, System.String sysPassword) {
        object[] results = this.Invoke("GetManagerInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword});
        return ((LeaderResult)(results[0]));
    }
    
    /// <summary>
    /// Asynchronous form of GetManagerInfo.
    /// </summary>
    public System.IAsyncResult BeginGetManagerInfo(System.String systemid, System.String sysAccount, System.String sysPassword, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetManagerInfo", new object[] {
                    systemid,
                    sysAccount,
                    sysPassword}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends a GetManagerInfo call and casts the first reply value to LeaderResult.
    /// </summary>
    public LeaderResult EndGetManagerInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((LeaderResult)(results[0]));
    }
}

}
