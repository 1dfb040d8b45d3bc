/*
 * Wraps a SOAP web service for access checks, upkeep of ACL nodes and roles, and lookups of
 * application systems in one client class, and each of its methods sends one document/literal call
 * to the address set in the constructor. Every operation comes in three forms: a blocking method
 * that calls Invoke and casts the first element of the reply array, and a Begin/End pair that
 * starts the same call with BeginInvoke and later finishes it with EndInvoke. The name string
 * passed to Invoke or BeginInvoke selects the attributed method that supplies the SOAP action and
 * namespaces, and the argument array must follow that method's parameter order. Replies are read
 * by the XML serializer into the plain field classes that follow the client, so field names,
 * parameter names and namespaces together form the wire contract. Warning 1591 about undocumented
 * public members is switched off for the whole namespace and restored after the last class.
 */
#pragma warning disable 1591

namespace GarviNix.SSO {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <summary>
    /// The debugger steps over the methods of this class instead of into them. The designer
    /// category makes the class open as code, and the binding attribute names the SOAP binding and
    /// the namespace that every method attribute below repeats for its request and response.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ACLSoap", Namespace="http://iamsweb.example/WS/")]
    public class ACL : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the endpoint that later calls are posted to. Assigning Url after construction and
        /// before a call redirects this instance, because Invoke and BeginInvoke read Url when they
        /// build each request.
        /// </summary>
        public ACL() {
            this.Url = "http://iamsweb.example/WS/acl.asmx";
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header value. Wrapped style puts the five arguments
        /// as child elements of one request element named after the method, and each child is named
        /// after its parameter, so renaming a parameter changes what the server receives. Literal
        /// use means the XML follows the service schema with no SOAP encoding attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/CheckUserAccessRight", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckUserAccessRight(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID) {
            // Invoke looks up this method by the name string, serializes the array against its
            // parameters by position, posts the request and blocks until the reply is read. A SOAP
            // fault surfaces as a SoapException and a transport failure as a WebException, so no
            // value is returned in either case. Swapping userID and accessSystemID in the array
            // would send each value under the other's element name.
            object[] results = this.Invoke("CheckUserAccessRight", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID});
            // With no out or ref parameters, index 0 holds the return value, already deserialized
            // as CheckResult because that is the attributed method's return type.
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The callback, if given,
        /// runs when the reply arrives, and asyncState comes back through the returned
        /// IAsyncResult, which the caller must later hand to EndCheckUserAccessRight to get the
        /// value or the error.
        /// </summary>
        public System.IAsyncResult BeginCheckUserAccessRight(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserAccessRight", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits for the call if it is still running and rethrows any fault or transport
        /// error from it here, not inside the callback. The IAsyncResult must come from
        /// BeginCheckUserAccessRight, because the cast assumes that operation's reply type.
        /// </summary>
        public CheckResult EndCheckUserAccessRight(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Sends the same elements as CheckUserAccessRight plus a sixth one, ReCalculate, as an
        /// xsd:boolean whose element name keeps the capital R of the parameter. Its own SOAPAction
        /// makes it a distinct operation on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/CheckUserAccessRight2", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckUserAccessRight2(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID, bool ReCalculate) {
            // The boolean is boxed into the array and written as true or false, in parameter order
            // after accessSystemID.
            object[] results = this.Invoke("CheckUserAccessRight2", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID,
                        ReCalculate});
            // The reply has the same CheckResult shape as the first check, so callers can read
            // both with the same code.
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// The two arguments after ReCalculate are the callback and the state object, and neither
        /// is sent to the server.
        /// </summary>
        public System.IAsyncResult BeginCheckUserAccessRight2(string systemid, string sysAccount, string sysPassword, string userID, string accessSystemID, bool ReCalculate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserAccessRight2", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        accessSystemID,
                        ReCalculate}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call begun with BeginCheckUserAccessRight2 and rethrows any failure from it
        /// at this point.
        /// </summary>
        public CheckResult EndCheckUserAccessRight2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Has the same six-element layout as CheckUserAccessRight2, but the fourth element is
        /// named loginID instead of userID, because in Wrapped style each element takes its
        /// parameter's name. A value passed here always travels under loginID, whatever it holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/CheckUserAccessRight3", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckUserAccessRight3(string systemid, string sysAccount, string sysPassword, string loginID, string accessSystemID, bool ReCalculate) {
            // Array order follows the parameter list, so loginID goes fourth, the slot where the
            // other two checks send userID.
            object[] results = this.Invoke("CheckUserAccessRight3", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        loginID,
                        accessSystemID,
                        ReCalculate});
            // Returns the same CheckResult type as the other access checks.
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of CheckUserAccessRight3, whose result must go to
        /// EndCheckUserAccessRight3.
        /// </summary>
        public System.IAsyncResult BeginCheckUserAccessRight3(string systemid, string sysAccount, string sysPassword, string loginID, string accessSystemID, bool ReCalculate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserAccessRight3", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        loginID,
                        accessSystemID,
                        ReCalculate}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call from BeginCheckUserAccessRight3 finishes and rethrows any error it
        /// raised.
        /// </summary>
        public CheckResult EndCheckUserAccessRight3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Checks against a node identifier instead of an accessed system ID. The fifth element is
        /// nodeid, and otherwise the layout matches the access-right checks: system id, account and
        /// password first, then the user.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/CheckACL", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckResult CheckACL(string systemid, string sysAccount, string sysPassword, string userID, string nodeid) {
            // The five values are sent in parameter order, so nodeid must stay last.
            object[] results = this.Invoke("CheckACL", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        nodeid});
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// Starts CheckACL without blocking, and its result must be passed to EndCheckACL.
        /// </summary>
        public System.IAsyncResult BeginCheckACL(string systemid, string sysAccount, string sysPassword, string userID, string nodeid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckACL", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID,
                        nodeid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CheckResult of the call begun with BeginCheckACL.
        /// </summary>
        public CheckResult EndCheckACL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CheckResult)(results[0]));
        }
        
        /// <summary>
        /// The fourth argument is an XmlNode, which the serializer writes as literal XML inside the
        /// aclNodeXmlDom element instead of mapping fields. The node's content therefore has to
        /// match what the service expects, and this class adds no check of its own.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/UpdateACLNodeXmlDom", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateACLNodeXmlDom(string systemid, string sysAccount, string sysPassword, System.Xml.XmlNode aclNodeXmlDom) {
            // In this blocking form the node is serialized while Invoke builds the request, so
            // changes made to it after the call returns are not sent.
            object[] results = this.Invoke("UpdateACLNodeXmlDom", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        aclNodeXmlDom});
            // Every update and set operation in this class replies with ActionResult.
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of UpdateACLNodeXmlDom, whose result must go to
        /// EndUpdateACLNodeXmlDom.
        /// </summary>
        public System.IAsyncResult BeginUpdateACLNodeXmlDom(string systemid, string sysAccount, string sysPassword, System.Xml.XmlNode aclNodeXmlDom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateACLNodeXmlDom", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        aclNodeXmlDom}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows here any fault from the call begun with BeginUpdateACLNodeXmlDom.
        /// </summary>
        public ActionResult EndUpdateACLNodeXmlDom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Sends the node as ten separate elements. orderNo travels as a string, while ispublic and
        /// type are xsd:int, and because ints cannot be null those two elements are always present
        /// in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/UpdateACLNode", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateACLNode(string systemid, string sysAccount, string sysPassword, string nodeid, string pnodeid, string nodename, string nodedesc, string orderNo, int ispublic, int type) {
            // After the three identification values the order is nodeid, pnodeid, nodename,
            // nodedesc, orderNo, ispublic, type. Putting pnodeid first would send the parent value
            // under the nodeid element.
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
        /// The callback and state come after type and are not part of the SOAP request.
        /// </summary>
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
        
        /// <summary>
        /// Blocks until the call from BeginUpdateACLNode finishes and rethrows any failure.
        /// </summary>
        public ActionResult EndUpdateACLNode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Takes only the three identification values and returns ACLNodeResult, the same reply
        /// type as GetAllAccessACLNode and GetRoleAccessList, so one reader serves all three.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllACLNode", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ACLNodeResult GetAllACLNode(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetAllACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((ACLNodeResult)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetAllACLNode, whose result must go to EndGetAllACLNode.
        /// </summary>
        public System.IAsyncResult BeginGetAllACLNode(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public ACLNodeResult EndGetAllACLNode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ACLNodeResult)(results[0]));
        }
        
        /// <summary>
        /// Has the same reply type as GetAllACLNode, with a fourth userID element added to the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllAccessACLNode", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ACLNodeResult GetAllAccessACLNode(string systemid, string sysAccount, string sysPassword, string userID) {
            object[] results = this.Invoke("GetAllAccessACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID});
            return ((ACLNodeResult)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetAllAccessACLNode, whose result must go to
        /// EndGetAllAccessACLNode.
        /// </summary>
        public System.IAsyncResult BeginGetAllAccessACLNode(string systemid, string sysAccount, string sysPassword, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllAccessACLNode", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID}, callback, asyncState);
        }
        
        public ACLNodeResult EndGetAllAccessACLNode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ACLNodeResult)(results[0]));
        }
        
        /// <summary>
        /// Returns RoleResult, the same reply type as GetACLNodeAccessList, and sends only the
        /// three identification values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllRole", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoleResult GetAllRole(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetAllRole", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((RoleResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllRole(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllRole", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public RoleResult EndGetAllRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RoleResult)(results[0]));
        }
        
        /// <summary>
        /// Sends seven elements in parameter order, and type goes as an xsd:int that is always
        /// present.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/UpdateRole", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult UpdateRole(string systemid, string sysAccount, string sysPassword, string roleid, string rolename, string roledesc, int type) {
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
        /// Asynchronous form of UpdateRole, whose result must go to EndUpdateRole.
        /// </summary>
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
        
        public ActionResult EndUpdateRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Pairs one roleid with nodeidList, which is sent as a single string element and not an
        /// array, so the serializer passes any separators inside it through unchanged.
        /// SetACLNodeAccess is the mirror form, with one nodeid and a roleidList string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/SetRoleAccess", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult SetRoleAccess(string systemid, string sysAccount, string sysPassword, string roleid, string nodeidList, int type) {
            // The order is roleid, nodeidList, type after the identification values. Swapping the
            // two strings would send the list under the roleid element.
            object[] results = this.Invoke("SetRoleAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid,
                        nodeidList,
                        type});
            return ((ActionResult)(results[0]));
        }
        
        public System.IAsyncResult BeginSetRoleAccess(string systemid, string sysAccount, string sysPassword, string roleid, string nodeidList, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetRoleAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid,
                        nodeidList,
                        type}, callback, asyncState);
        }
        
        public ActionResult EndSetRoleAccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Mirror of SetRoleAccess: a single nodeid plus roleidList as one string element, then an
        /// int type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/SetACLNodeAccess", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionResult SetACLNodeAccess(string systemid, string sysAccount, string sysPassword, string nodeid, string roleidList, int type) {
            // nodeid goes before roleidList, the reverse of the id and list pairing in
            // SetRoleAccess, so the two arrays cannot be copied between methods unchanged.
            object[] results = this.Invoke("SetACLNodeAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid,
                        roleidList,
                        type});
            return ((ActionResult)(results[0]));
        }
        
        public System.IAsyncResult BeginSetACLNodeAccess(string systemid, string sysAccount, string sysPassword, string nodeid, string roleidList, int type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetACLNodeAccess", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid,
                        roleidList,
                        type}, callback, asyncState);
        }
        
        public ActionResult EndSetACLNodeAccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionResult)(results[0]));
        }
        
        /// <summary>
        /// Given a roleid, returns nodes as ACLNodeResult, while GetACLNodeAccessList goes the
        /// other way and returns roles for a node as RoleResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetRoleAccessList", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ACLNodeResult GetRoleAccessList(string systemid, string sysAccount, string sysPassword, string roleid) {
            object[] results = this.Invoke("GetRoleAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid});
            return ((ACLNodeResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRoleAccessList(string systemid, string sysAccount, string sysPassword, string roleid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoleAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid}, callback, asyncState);
        }
        
        public ACLNodeResult EndGetRoleAccessList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ACLNodeResult)(results[0]));
        }
        
        /// <summary>
        /// Mirror of GetRoleAccessList: sends a nodeid and reads RoleResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetACLNodeAccessList", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RoleResult GetACLNodeAccessList(string systemid, string sysAccount, string sysPassword, string nodeid) {
            object[] results = this.Invoke("GetACLNodeAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid});
            return ((RoleResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetACLNodeAccessList(string systemid, string sysAccount, string sysPassword, string nodeid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetACLNodeAccessList", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        nodeid}, callback, asyncState);
        }
        
        public RoleResult EndGetACLNodeAccessList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RoleResult)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments, so the request is an empty wrapper element with no system id or
        /// credentials.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllAppSysList", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AppSysResult GetAllAppSysList() {
            // An empty array rather than null matches the empty parameter list that Invoke
            // serializes against.
            object[] results = this.Invoke("GetAllAppSysList", new object[0]);
            return ((AppSysResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllAppSysList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllAppSysList", new object[0], callback, asyncState);
        }
        
        public AppSysResult EndGetAllAppSysList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppSysResult)(results[0]));
        }
        
        /// <summary>
        /// Sends a single userID element with no system id or credentials, and reads the same
        /// AppSysResult as GetAllAppSysList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetManagedAppSysList", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AppSysResult GetManagedAppSysList(string userID) {
            object[] results = this.Invoke("GetManagedAppSysList", new object[] {
                        userID});
            return ((AppSysResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetManagedAppSysList(string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetManagedAppSysList", new object[] {
                        userID}, callback, asyncState);
        }
        
        public AppSysResult EndGetManagedAppSysList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppSysResult)(results[0]));
        }
        
        /// <summary>
        /// Sends only systemid and userID and returns a plain bool instead of a result object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/CheckAppSysManageACL", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAppSysManageACL(string systemid, string userID) {
            object[] results = this.Invoke("CheckAppSysManageACL", new object[] {
                        systemid,
                        userID});
            // The reply element is read as xsd:boolean, so index 0 holds a boxed bool that must be
            // unboxed as exactly bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckAppSysManageACL(string systemid, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckAppSysManageACL", new object[] {
                        systemid,
                        userID}, callback, asyncState);
        }
        
        public bool EndCheckAppSysManageACL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Returns the int from the reply as received, and this class gives the number no meaning.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/AppSysLoginCheck", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AppSysLoginCheck(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("AppSysLoginCheck", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            // The boxed value is an Int32 read from xsd:int, so unboxing it as any other numeric
            // type would throw InvalidCastException.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAppSysLoginCheck(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AppSysLoginCheck", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public int EndAppSysLoginCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns ListResult, whose string array carries the entries, after sending the three
        /// identification values and a roleid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetUserIDByRoleID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ListResult GetUserIDByRoleID(string systemid, string sysAccount, string sysPassword, string roleid) {
            object[] results = this.Invoke("GetUserIDByRoleID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid});
            return ((ListResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserIDByRoleID(string systemid, string sysAccount, string sysPassword, string roleid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserIDByRoleID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        roleid}, callback, asyncState);
        }
        
        public ListResult EndGetUserIDByRoleID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ListResult)(results[0]));
        }
        
        /// <summary>
        /// The fourth parameter is spelled userid in lower case, and because XML names are
        /// case-sensitive the element sent is userid, not userID as in the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAppAccessInfoByUserID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSetResult GetAppAccessInfoByUserID(string systemid, string sysAccount, string sysPassword, string userid) {
            object[] results = this.Invoke("GetAppAccessInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userid});
            // The reply is DataSetResult, which carries a DataSet together with a code and a
            // message.
            return ((DataSetResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppAccessInfoByUserID(string systemid, string sysAccount, string sysPassword, string userid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppAccessInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userid}, callback, asyncState);
        }
        
        public DataSetResult EndGetAppAccessInfoByUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSetResult)(results[0]));
        }
    }
    
    /// <summary>
    /// Reply shape of the access checks. XmlType places it in the service namespace, and each
    /// public field maps to a child element of the same name and case. The serializer skips
    /// elements it does not recognise, so a renamed field stays at its default (0, false or null)
    /// instead of raising an error.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class CheckResult {
        
        /// <summary>
        /// An appAuth element missing from the reply leaves this at 0, which is indistinguishable
        /// from a sent 0.
        /// </summary>
        public int appAuth;
        
        /// <summary>
        /// Defaults to false if the element is absent, just as it would if false were sent.
        /// </summary>
        public bool returnValue;
        
        public string returnMessage;
    }
    
    /// <summary>
    /// dsInfo is a DataSet, which the serializer reads through the DataSet's own XML handling
    /// rather than field by field, so its tables and columns are whatever the service writes into
    /// the reply.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class DataSetResult {
        
        /// <summary>
        /// An int code, where the check replies use the bool returnValue.
        /// </summary>
        public int returnCode;
        
        public System.Data.DataSet dsInfo;
        
        public string returnMessage;
    }

    /// <summary>
    /// Field names here start with capitals (Result, ReturnMessage, List), unlike CheckResult, and
    /// the expected element names follow that exact case.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class ListResult {
        
        public int appAuth;
        
        public bool Result;
        
        public string ReturnMessage;
        
        /// <summary>
        /// Without an XmlArrayItem attribute, each entry is read from a string child element inside
        /// List. An absent List element leaves the field null rather than an empty array.
        /// </summary>
        public string[] List;
    }
    
    /// <summary>
    /// Every field is a string, orderno included, so ordering by it compares text: "10" sorts
    /// before "9" unless the value is converted first.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class AppSysDetail {
        
        public string systemid;
        
        public string systemname;
        
        public string systemurl;
        
        public string orderno;
        
        public string status;
    }
    
    /// <summary>
    /// The array is read from an appSysInfo element whose children are AppSysDetail elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class AppSysResult {
        
        public int appAuth;
        
        /// <summary>
        /// IsNullable=false means entries are not written with xsi:nil, and a null entry in the
        /// array is left out when the object is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AppSysDetail[] appSysInfo;
    }
    
    /// <summary>
    /// Role entry inside RoleResult. ispublic is an int here, as in the UpdateACLNode request.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class RoleDetail {
        
        public string roleid;
        
        public string rolename;
        
        public string roledesc;
        
        /// <summary>
        /// If the element is absent this stays 0.
        /// </summary>
        public int ispublic;
    }
    
    /// <summary>
    /// Follows the same pattern as AppSysResult: an appAuth int plus an array of detail entries.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class RoleResult {
        
        public int appAuth;
        
        /// <summary>
        /// Entries are RoleDetail child elements inside roleInfo, with no nil markers.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RoleDetail[] roleInfo;
    }
    
    /// <summary>
    /// Nodeid and Pnodeid start with capitals while nodename and nodedesc do not, and each element
    /// name must match its field's case exactly or the value is dropped silently.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class ACLNodeDetail {
        
        public string Nodeid;
        
        public string Pnodeid;
        
        public string nodename;
        
        public string nodedesc;
        
        /// <summary>
        /// An int like RoleDetail.ispublic, and 0 when the element is missing.
        /// </summary>
        public int ispublic;
    }
}

#pragma warning restore 1591
