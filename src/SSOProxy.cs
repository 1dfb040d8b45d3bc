/*
 * Client proxies for two SOAP services, plus the classes their replies are read into. UIPService
 * uses RPC-style SOAP and HRManager uses document/literal SOAP. Each operation is offered three
 * ways: a blocking method that calls the base class Invoke and casts the first element of the
 * returned array, and a Begin/End pair that wraps BeginInvoke and EndInvoke. The data classes
 * expose only public fields, which the XmlSerializer fills by matching element names to field
 * names. Field names, parameter names and the operation-name strings therefore make up the wire
 * contract. Each proxy sets its endpoint in its constructor, and it can be changed through Url
 * before the first call.
 */
namespace GarviNix.SSO {
    using System.Xml.Serialization;

    /// <summary>
    /// XmlType puts this class's elements in the service namespace for literal (non-encoded)
    /// serialization, the style HRManager uses. Renaming a field changes the element name it
    /// expects, and a reply element that matches no field is ignored.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class ACLNodeResult {
        
        /// <summary>
        /// An int status filled from the reply; if the element is absent it stays 0, so a 0 cannot
        /// be told apart from a missing value.
        /// </summary>
        public int appAuth;
        
        /// <summary>
        /// With IsNullable=false, null entries in this array are not written as xsi:nil elements;
        /// if the reply has no such element, the array field stays null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ACLNodeDetail[] aclNodeInfo;
    }
    
    /// <summary>
    /// A flat literal reply shape with no array; any field the reply leaves out keeps its default
    /// of 0, false or null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class ActionResult {
        
        public int appAuth;
        
        /// <summary>
        /// A bool that defaults to false, so a reply that omits it reads the same as an explicit
        /// false.
        /// </summary>
        public bool returnValue;
        
        public string returnMessage;
    }
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy methods, so breakpoints belong
    /// in the calling code; DesignerCategory("code") keeps the class out of the visual component
    /// designer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UIPServiceIFBinding", Namespace="http://portal.example/wsdl/UIPService")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(OrgDetail))]
    public class UIPService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is fixed here; a caller that needs another host assigns Url on the instance
        /// before any Invoke or BeginInvoke.
        /// </summary>
        public UIPService() {
            this.Url = "http://portal.example/wsdl/UIPService";
        }
        
        /// <summary>
        /// The return value is read from a part named "result"; renaming it here without matching
        /// the service leaves the result null.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public AuthResult CommonLogin(string String_1, string String_2, string String_3, int int_4) {
            // The string must equal this C# method's name: Invoke finds the SOAP attributes by
            // looking up that name on the class, so renaming the method alone makes the call fail.
            object[] results = this.Invoke("CommonLogin", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        int_4});
            // Element 0 holds the return value; a null reply passes through the cast as null, so
            // callers must check before reading fields such as authResult.
            return ((AuthResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; callback runs when the reply or an error
        /// arrives, and asyncState comes back unchanged through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginCommonLogin(string String_1, string String_2, string String_3, int int_4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CommonLogin", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        int_4}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only the IAsyncResult returned by BeginCommonLogin, blocks if the call is still
        /// running, and rethrows any fault or transport error that occurred.
        /// </summary>
        public AuthResult EndCommonLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public void Logout(string String_1) {
            this.Invoke("Logout", new object[] {
                        String_1});
        }
        
        /// <summary>
        /// The caller gets no value back; completion and any error are observed only by calling
        /// EndLogout.
        /// </summary>
        public System.IAsyncResult BeginLogout(string String_1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Logout", new object[] {
                        String_1}, callback, asyncState);
        }
        
        /// <summary>
        /// Still has to be called: EndInvoke is where an error from the asynchronous Logout is
        /// raised.
        /// </summary>
        public void EndLogout(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public AuthResult SSOLogin(string String_1, string String_2, string String_3, int int_4) {
            object[] results = this.Invoke("SSOLogin", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        int_4});
            return ((AuthResult)(results[0]));
        }
        
        public System.IAsyncResult BeginSSOLogin(string String_1, string String_2, string String_3, int int_4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SSOLogin", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        int_4}, callback, asyncState);
        }
        
        public AuthResult EndSSOLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthResult)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public AuthResult ValidateToken(string String_1, string String_2) {
            object[] results = this.Invoke("ValidateToken", new object[] {
                        String_1,
                        String_2});
            return ((AuthResult)(results[0]));
        }
        
        public System.IAsyncResult BeginValidateToken(string String_1, string String_2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateToken", new object[] {
                        String_1,
                        String_2}, callback, asyncState);
        }
        
        public AuthResult EndValidateToken(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthResult)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public AppResult applicationToDo(string String_1, string String_2, string String_3, string String_4, string String_5, int int_6, string String_7, string String_8, string String_9, string String_10, int int_11) {
            object[] results = this.Invoke("applicationToDo", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        String_4,
                        String_5,
                        int_6,
                        String_7,
                        String_8,
                        String_9,
                        String_10,
                        int_11});
            // A null reply becomes a null AppResult; a reply of another type throws
            // InvalidCastException at this cast.
            return ((AppResult)(results[0]));
        }
        
        /// <summary>
        /// Argument order must match applicationToDo exactly, because both build the same array for
        /// the same operation name.
        /// </summary>
        public System.IAsyncResult BeginapplicationToDo(string String_1, string String_2, string String_3, string String_4, string String_5, int int_6, string String_7, string String_8, string String_9, string String_10, int int_11, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("applicationToDo", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        String_4,
                        String_5,
                        int_6,
                        String_7,
                        String_8,
                        String_9,
                        String_10,
                        int_11}, callback, asyncState);
        }
        
        public AppResult EndapplicationToDo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppResult)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public AppResult applicationToRead(string String_1, string String_2, string String_3, string String_4, int int_5, string String_6, string String_7, string String_8, string String_9, int int_10) {
            object[] results = this.Invoke("applicationToRead", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        String_4,
                        int_5,
                        String_6,
                        String_7,
                        String_8,
                        String_9,
                        int_10});
            return ((AppResult)(results[0]));
        }
        
        public System.IAsyncResult BeginapplicationToRead(string String_1, string String_2, string String_3, string String_4, int int_5, string String_6, string String_7, string String_8, string String_9, int int_10, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("applicationToRead", new object[] {
                        String_1,
                        String_2,
                        String_3,
                        String_4,
                        int_5,
                        String_6,
                        String_7,
                        String_8,
                        String_9,
                        int_10}, callback, asyncState);
        }
        
        public AppResult EndapplicationToRead(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppResult)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public OrganizationInfo getOrgnizationInfoByOUID(int int_1, bool boolean_2, string String_3, string String_4) {
            // The operation string is spelled exactly as the method is named; correcting the
            // spelling in one place only breaks the reflective lookup.
            object[] results = this.Invoke("getOrgnizationInfoByOUID", new object[] {
                        int_1,
                        boolean_2,
                        String_3,
                        String_4});
            return ((OrganizationInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetOrgnizationInfoByOUID(int int_1, bool boolean_2, string String_3, string String_4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrgnizationInfoByOUID", new object[] {
                        int_1,
                        boolean_2,
                        String_3,
                        String_4}, callback, asyncState);
        }
        
        public OrganizationInfo EndgetOrgnizationInfoByOUID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrganizationInfo)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public QueryResult getUserInfoByOUID(int int_1, bool boolean_2, string String_3, string String_4) {
            object[] results = this.Invoke("getUserInfoByOUID", new object[] {
                        int_1,
                        boolean_2,
                        String_3,
                        String_4});
            return ((QueryResult)(results[0]));
        }
        
        public System.IAsyncResult BegingetUserInfoByOUID(int int_1, bool boolean_2, string String_3, string String_4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUserInfoByOUID", new object[] {
                        int_1,
                        boolean_2,
                        String_3,
                        String_4}, callback, asyncState);
        }
        
        public QueryResult EndgetUserInfoByOUID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueryResult)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public UserInfo getUserInfoByUserID(string String_1, string String_2, string String_3) {
            object[] results = this.Invoke("getUserInfoByUserID", new object[] {
                        String_1,
                        String_2,
                        String_3});
            return ((UserInfo)(results[0]));
        }
        
        public System.IAsyncResult BegingetUserInfoByUserID(string String_1, string String_2, string String_3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUserInfoByUserID", new object[] {
                        String_1,
                        String_2,
                        String_3}, callback, asyncState);
        }
        
        public UserInfo EndgetUserInfoByUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserInfo)(results[0]));
        }
        
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://portal.example/wsdl/UIPService", ResponseNamespace="http://portal.example/wsdl/UIPService")]
        public string getVersion() {
            object[] results = this.Invoke("getVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVersion", new object[0], callback, asyncState);
        }
        
        public string EndgetVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
    
    /// <summary>
    /// SoapType gives the encoded type name and a types namespace that differs from the request
    /// namespace, and incoming type names are matched against these values.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("AuthResult", "http://portal.example/types/UIPService")]
    public class AuthResult {
        
        public string idsTokenValue;
        
        public string idsTokenName;
        
        public string account;
        
        /// <summary>
        /// A bool that stays false whenever the element is missing, so a malformed reply reads the
        /// same as a rejected one.
        /// </summary>
        public bool authResult;
        
        public string authMsg;
    }
    
    /// <summary>
    /// Every field is matched by element name in the encoded reply; any the server omits stay null,
    /// or 0 for ouid.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("UserInfo", "http://portal.example/types/UIPService")]
    public class UserInfo {
        
        public string userDN;
        
        public string cmccaccount;
        
        public string ext7;
        
        public string ext1;
        
        public string jobTitle;
        
        /// <summary>
        /// The only int in this class; an absent value reads as 0.
        /// </summary>
        public int ouid;
        
        public string region;
        
        public string address;
        
        public string firstName;
        
        public string department;
        
        public string company;
        
        public string ext9;
        
        public string mobilePhone;
        
        public string employeeNum;
        
        public string branch;
        
        public string ext6;
        
        /// <summary>
        /// The only array here; it is null, not empty, when the reply carries no roles.
        /// </summary>
        public string[] roleList;
        
        public string ext8;
        
        public string branchid;
        
        public string workPhone;
        
        public string ext4;
        
        public string groupid;
        
        public string group;
        
        public string uid;
        
        public string orderid;
        
        public string ext3;
        
        public string lastName;
        
        public string ext2;
        
        public string departmentid;
        
        public string companyid;
        
        public string ext5;
        
        public string ext10;
        
        public string fullName;
        
        public string email;
    }
    
    /// <summary>
    /// Pairs an int status with a UserInfo array; check the array for null before iterating,
    /// because an empty reply may leave it unset.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("QueryResult", "http://portal.example/types/UIPService")]
    public class QueryResult {
        
        public int queryResult;
        
        public UserInfo[] userInfo;
    }
    
    /// <summary>
    /// Registered through SoapInclude on UIPService so elements in the reply can be typed as this
    /// class.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("OrgDetail", "http://portal.example/types/UIPService")]
    public class OrgDetail {
        
        public int OULevel;
        
        public string organizationName;
        
        /// <summary>
        /// OUOrder is a string, so ordering by it compares text: "10" sorts before "9" unless the
        /// caller parses it first.
        /// </summary>
        public string OUOrder;
        
        /// <summary>
        /// parentOUID and OUID are plain ints; missing values read as 0, the same as an explicit 0.
        /// </summary>
        public int parentOUID;
        
        public int OUID;
        
        public string OUFullName;
        
        public string orgDN;
    }
    
    /// <summary>
    /// Same shape as QueryResult, with an int status and an array, but the array holds OrgDetail
    /// entries.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("OrganizationInfo", "http://portal.example/types/UIPService")]
    public class OrganizationInfo {
        
        public int queryResult;
        
        public OrgDetail[] orgInfo;
    }
    
    /// <summary>
    /// successful stays false and message null when the reply omits them.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("AppResult", "http://portal.example/types/UIPService")]
    public class AppResult {
        
        public string message;
        
        public bool successful;
    }
    
    /// <summary>
    /// Document/literal binding: requests and replies are read through XmlType-mapped classes such
    /// as UserResult rather than the SoapType ones above.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HRManagerSoap", Namespace="http://iamsweb.example/WS/")]
    public class HRManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is separate from UIPService's; each proxy instance keeps its own Url,
        /// Timeout and other connection settings.
        /// </summary>
        public HRManager() {
            this.Url = "http://iamsweb.example/WS/hrmanager.asmx";
        }
        
        /// <summary>
        /// Each call sends its own SOAPAction URI, and with Wrapped parameters the arguments sit
        /// inside one element named for the operation, in the request namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllUserInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetAllUserInfo(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetAllUserInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            // A null or missing reply becomes a null UserResult; check it before reading userInfo.
            return ((UserResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllUserInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllUserInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public UserResult EndGetAllUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetUserInfoByUserID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID) {
            object[] results = this.Invoke("GetUserInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID});
            return ((UserResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID}, callback, asyncState);
        }
        
        public UserResult EndGetUserInfoByUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetUserInfoByAccount", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByAccount(string systemid, string sysAccount, string sysPassword, string account) {
            object[] results = this.Invoke("GetUserInfoByAccount", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        account});
            return ((UserResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserInfoByAccount(string systemid, string sysAccount, string sysPassword, string account, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInfoByAccount", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        account}, callback, asyncState);
        }
        
        public UserResult EndGetUserInfoByAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetUserInfoByDPID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit) {
            object[] results = this.Invoke("GetUserInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit});
            return ((UserResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit}, callback, asyncState);
        }
        
        public UserResult EndGetUserInfoByDPID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllOUInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetAllOUInfo(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetAllOUInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((OUResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllOUInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllOUInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public OUResult EndGetAllOUInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetOUInfoByUserID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetOUInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID) {
            object[] results = this.Invoke("GetOUInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID});
            return ((OUResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetOUInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOUInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID}, callback, asyncState);
        }
        
        public OUResult EndGetOUInfoByUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetOUInfoByDPID", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetOUInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit) {
            object[] results = this.Invoke("GetOUInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit});
            return ((OUResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetOUInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOUInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit}, callback, asyncState);
        }
        
        public OUResult EndGetOUInfoByDPID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetManagerInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LeaderResult GetManagerInfo(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetManagerInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((LeaderResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetManagerInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetManagerInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public LeaderResult EndGetManagerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LeaderResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetTmpUserInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TmpUserResult GetTmpUserInfo(bool blnType) {
            object[] results = this.Invoke("GetTmpUserInfo", new object[] {
                        blnType});
            return ((TmpUserResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTmpUserInfo(bool blnType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTmpUserInfo", new object[] {
                        blnType}, callback, asyncState);
        }
        
        public TmpUserResult EndGetTmpUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TmpUserResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetTmpOUInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TmpOUResult GetTmpOUInfo(bool blnType) {
            object[] results = this.Invoke("GetTmpOUInfo", new object[] {
                        blnType});
            return ((TmpOUResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTmpOUInfo(bool blnType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTmpOUInfo", new object[] {
                        blnType}, callback, asyncState);
        }
        
        public TmpOUResult EndGetTmpOUInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TmpOUResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://iamsweb.example/WS/GetAllOUXMLInfo", RequestNamespace="http://iamsweb.example/WS/", ResponseNamespace="http://iamsweb.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUXMLResult GetAllOUXMLInfo(string systemid, string sysAccount, string sysPassword) {
            object[] results = this.Invoke("GetAllOUXMLInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((OUXMLResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllOUXMLInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllOUXMLInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        public OUXMLResult EndGetAllOUXMLInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUXMLResult)(results[0]));
        }
    }
    
    /// <summary>
    /// Literal reply shape that matches ACLNodeResult: an int appAuth and a non-nullable item
    /// array, in the same namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iamsweb.example/WS/")]
    public class UserResult {
        
        /// <summary>
        /// Defaults to 0 when absent, so check userInfo as well before treating the call as
        /// successful.
        /// </summary>
        public int appAuth;
        
        /// <summary>
        /// Null entries are not written as xsi:nil; the array itself is null when the reply has no
        /// userInfo element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public UserDetail[] userInfo;
    }
}
