/*
 * Client proxy for a SOAP service that checks and edits access-control data: user access checks, a
 * set of ACL nodes, roles, and the links between roles and nodes. The constructor picks a test or
 * a production endpoint from one app setting. Every operation then packs its arguments into an
 * object array and hands it to the base protocol's Invoke or BeginInvoke, which builds a
 * document/literal wrapped request, posts it and deserializes the reply. Each operation has a
 * blocking form plus a Begin/End pair, and every call resends the caller's system id, account and
 * password.
 */
namespace GarviNix.SSO {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Description;
    using System.Xml;
    using System.Configuration;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ACLSoap", Namespace="http://iams.gz.example/WebService/")]
    public class GZACL : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Url is fixed when the proxy is built, so a change to the setting only affects instances
        /// created afterwards. The value is uppercased before the comparison, so "true", "True" and
        /// "TRUE" all choose the test host. A missing key, or any other text such as "yes" or "1",
        /// leaves the production host.
        /// </summary>
        public GZACL() {
            String sTestService = ConfigurationSettings.AppSettings["__WebServiceTest__"];
            // The null test comes first so that a missing key short-circuits before ToUpper is
            // called on a null reference.
            if (sTestService != null && sTestService.ToUpper() == "TRUE")
            {
                this.Url = "http://tiams.gz.example/WebService/ACL.asmx";
            }
            else
            {
                this.Url = "http://iams.gz.example/WebService/ACL.asmx";
            }
        }

        /// <summary>
        /// The attribute fixes the SOAPAction header and the request and response namespaces.
        /// Wrapped means the five arguments travel as child elements of one element named after the
        /// operation, and those element names come from the C# parameter names, so renaming a
        /// parameter changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/CheckUserAccessRight", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckUserAccessRight(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must match the C# method name, and the array must follow the parameter order. A SOAP
            // fault from the server surfaces here as a SoapException, and a transport failure as a
            // WebException, before any cast runs.
            object[] results = this.Invoke("CheckUserAccessRight", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID});
            // The reply's return value is the first array element; out or ref parameters would
            // follow it, but this operation has none.
            return ((CheckResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCheckUserAccessRight(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke returns at once without waiting for the reply; when callback is not null
            // it is called after completion, and asyncState comes back through the IAsyncResult's
            // AsyncState.
            return this.BeginInvoke("CheckUserAccessRight", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID}, callback, asyncState);
        }

        /// <remarks/>
        public CheckResult EndCheckUserAccessRight(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet, and any fault or transport error
            // from the request is thrown here rather than from BeginCheckUserAccessRight.
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/CheckACL", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckACL(string systemid, string sysAccount, string sysPassword, string userID, string nodeid) {
            // Uses the same credential triple as CheckUserAccessRight, but the fifth element is a
            // node id, so the check targets one ACL node instead of a whole system.
            object[] results = this.Invoke("CheckACL", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        nodeid});
            // Both check operations reply with CheckResult, so callers can read returnValue the
            // same way for either.
            return ((CheckResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCheckACL(string systemid, string sysAccount, string sysPassword, string userID, string nodeid, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke serializes with the metadata of the blocking CheckACL, so this array
            // must keep that method's parameter order.
            return this.BeginInvoke("CheckACL", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        nodeid}, callback, asyncState);
        }

        /// <remarks/>
        public CheckResult EndCheckACL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/UpdateACLNodeXmlDom", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateACLNodeXmlDom(string systemid, string sysAccount, string sysPassword, System.Xml.XmlNode aclNodeXmlDom) {
            // The XmlNode is written as literal XML inside its parameter element, so the caller's
            // node and its children become part of the request body as they stand; this proxy
            // checks nothing about their shape.
            object[] results = this.Invoke("UpdateACLNodeXmlDom", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        aclNodeXmlDom});
            // ActionResult is the reply type of every update and set operation in this proxy, so
            // success handling can be shared among them.
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateACLNodeXmlDom(string systemid, string sysAccount, string sysPassword, System.Xml.XmlNode aclNodeXmlDom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateACLNodeXmlDom", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        aclNodeXmlDom}, callback, asyncState);
        }

        /// <remarks/>
        public ActionResult EndUpdateACLNodeXmlDom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/UpdateACLNode", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateACLNode(string systemid, string sysAccount, string sysPassword, string nodeid, string pnodeid, string nodename, string nodedesc, string orderNo, int ispublic, int type) {
            // The ten values go in signature order. ispublic and type are ints and are serialized
            // as numbers, and the other fields as text. The proxy gives no meaning to any value;
            // the server decides what each one does.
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
            // Same ActionResult reply as the XML-node variant above, so both update paths can be
            // handled alike.
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateACLNode(string systemid, string sysAccount, string sysPassword, string nodeid, string pnodeid, string nodename, string nodedesc, string orderNo, int ispublic, int type, System.AsyncCallback callback, object asyncState) {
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

        /// <remarks/>
        public ActionResult EndUpdateACLNode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/GetAllACLNode", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ACLNodeResult GetAllACLNode(string systemid, string sysAccount, string sysPassword) {
            // Only the credential triple is sent, with no filter argument, so the reply holds
            // whatever node set the service returns for this caller.
            object[] results = this.Invoke("GetAllACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            // ACLNodeResult is used only by this operation and its End form.
            return ((ACLNodeResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAllACLNode(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }

        /// <remarks/>
        public ACLNodeResult EndGetAllACLNode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ACLNodeResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/GetAllRole", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoleResult GetAllRole(string systemid, string sysAccount, string sysPassword) {
            // Like GetAllACLNode, this sends only credentials. RoleResult is also the reply type
            // of both access-list queries below.
            object[] results = this.Invoke("GetAllRole", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((RoleResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAllRole(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllRole", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }

        /// <remarks/>
        public RoleResult EndGetAllRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RoleResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/UpdateRole", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateRole(string systemid, string sysAccount, string sysPassword, string roleid, string rolename, string roledesc, int type) {
            // type is sent as an int, and roleid, rolename and roledesc are passed through
            // unchanged; this proxy attaches no meaning to any of them.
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

        /// <remarks/>
        public System.IAsyncResult BeginUpdateRole(string systemid, string sysAccount, string sysPassword, string roleid, string rolename, string roledesc, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRole", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid,
                        rolename,
                        roledesc,
                        type}, callback, asyncState);
        }

        /// <remarks/>
        public ActionResult EndUpdateRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/SetRoleAccess", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult SetRoleAccess(string systemid, string sysAccount, string sysPassword, string roleid, string nodeidList, int type) {
            // nodeidList is a single string, so several node ids must already be joined by the
            // caller in the format the service parses; the proxy sends it unchanged.
            object[] results = this.Invoke("SetRoleAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid,
                        nodeidList,
                        type});
            // Like every set or update operation here, the outcome comes back in an ActionResult
            // rather than as an exception, unless the server returns a SOAP fault.
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetRoleAccess(string systemid, string sysAccount, string sysPassword, string roleid, string nodeidList, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetRoleAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid,
                        nodeidList,
                        type}, callback, asyncState);
        }

        /// <remarks/>
        public ActionResult EndSetRoleAccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/SetACLNodeAccess", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult SetACLNodeAccess(string systemid, string sysAccount, string sysPassword, string nodeid, string roleidList, int type) {
            // Mirrors SetRoleAccess with the roles reversed: one node id plus a role id list in a
            // single string, using the same type int.
            object[] results = this.Invoke("SetACLNodeAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid,
                        roleidList,
                        type});
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetACLNodeAccess(string systemid, string sysAccount, string sysPassword, string nodeid, string roleidList, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetACLNodeAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid,
                        roleidList,
                        type}, callback, asyncState);
        }

        /// <remarks/>
        public ActionResult EndSetACLNodeAccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/GetRoleAccessList", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoleResult GetRoleAccessList(string systemid, string sysAccount, string sysPassword, string roleid) {
            // The selector is one role id; the reply uses the RoleResult type that GetAllRole also
            // returns.
            object[] results = this.Invoke("GetRoleAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid});
            return ((RoleResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetRoleAccessList(string systemid, string sysAccount, string sysPassword, string roleid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoleAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid}, callback, asyncState);
        }

        /// <remarks/>
        public RoleResult EndGetRoleAccessList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RoleResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iams.gz.example/WebService/GetACLNodeAccessList", RequestNamespace="http://iams.gz.example/WebService/", ResponseNamespace="http://iams.gz.example/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoleResult GetACLNodeAccessList(string systemid, string sysAccount, string sysPassword, string roleid) {
            // The only selector sent is an element named roleid, and the reply is read as
            // RoleResult, just as in GetRoleAccessList; only the operation name differs on the
            // wire.
            object[] results = this.Invoke("GetACLNodeAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid});
            return ((RoleResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetACLNodeAccessList(string systemid, string sysAccount, string sysPassword, string roleid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetACLNodeAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid}, callback, asyncState);
        }

        /// <remarks/>
        public RoleResult EndGetACLNodeAccessList(System.IAsyncResult asyncResult) {
            // This must receive the IAsyncResult that BeginGetACLNodeAccessList returned, and the
            // cast matches the blocking form's RoleResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((RoleResult)(results[0]));
        }
    }
}
