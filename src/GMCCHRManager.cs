/*
 * Builds a SOAP client for an HR directory web service and exposes seven remote operations, each
 * as a blocking call plus a Begin/End pair. The constructor settles the endpoint once. An explicit
 * base URL from configuration wins; otherwise the host is composed from the company code and a
 * test flag, and a missing company code aborts construction with an exception. Every operation
 * packs its arguments into an object array in declared order and passes it to the inherited Invoke
 * or BeginInvoke under the web method's name. It then casts element 0 of the returned array to the
 * result type. The system id, account and password travel with every call.
 */
namespace GarviNix.SSO
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Configuration;


    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HRManagerSoap", Namespace="http://directory.example/WS/")]
    public class GMCCHRManager : System.Web.Services.Protocols.SoapHttpClientProtocol 
    {
        public GMCCHRManager() 
        {
            // Optional full base URL. When it holds non-blank text it alone decides the endpoint,
            // and the test flag and company code below are not consulted.
            string sURL = System.Configuration.ConfigurationSettings.AppSettings["__IAPWebServiceURL__"];

            // Assigned on every path that does not throw, so Url is always set when construction
            // succeeds.
            string finalURL;
            // Only the text TRUE, in any letter case and without surrounding spaces, turns on the
            // test host prefix; any other value or a missing key leaves it off.
            String mimicTest = System.Configuration.ConfigurationSettings.AppSettings["__WebServiceTest__"];
            // Required only when no base URL is configured, because it then becomes part of the
            // host name.
            String companyCode = System.Configuration.ConfigurationSettings.AppSettings["__CompanyCode__"];

            if (sURL != null && sURL.Trim() != "")
                finalURL = sURL + "HRManager.asmx";
            else
            {
                // Codes found in this list get the portal host, all others the gateway host.
                // IndexOf is a substring test on the whole comma-separated text, not a per-entry
                // comparison.
                String enableTestCompany = "GZ,ST,SD,DG";
                // The test flag below inserts its letter directly after the scheme, so it prefixes
                // the host name.
                finalURL = "http://";
                if (mimicTest != null && mimicTest.ToUpper() == "TRUE")
                    finalURL = finalURL + "t";
                // A blank or missing company code cannot form a host, so the else branch throws
                // and no instance is created.
                if (companyCode != null && companyCode.Trim() != "")
                {
                    if (enableTestCompany.IndexOf(companyCode.ToUpper().Trim()) != -1)
                        finalURL = finalURL + "portal." + companyCode.Trim() + ".directory.example/WS/HRManager.asmx";
                    else
                        finalURL = finalURL + "gateway." + companyCode.Trim() + ".directory.example/WS/HRManager.asmx";
                }
                else
                    throw new Exception("关键性错误：没有定义__CompanyCode__");
            }

            // Every operation below posts to this address; callers can still reassign Url on the
            // instance before a call.
            this.Url = finalURL;
        }
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetAllUserInfo", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetAllUserInfo(string systemid, string sysAccount, string sysPassword) 
        {
            // Invoke locates the SOAP metadata by this name on the class, so the string must equal
            // the attributed method's name. The array must follow the signature's parameter order,
            // because wrapped literal style serializes each element as the matching parameter.
            object[] results = this.Invoke("GetAllUserInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            // Invoke returns the return value first, followed by any out parameters; none exist
            // here, so only element 0 is read. A SOAP fault surfaces as an exception from Invoke
            // before this cast.
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllUserInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) 
        {
            // Starts the same request without blocking. The callback, if given, runs when the
            // response arrives, and asyncState is handed back through the returned IAsyncResult.
            return this.BeginInvoke("GetAllUserInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserResult EndGetAllUserInfo(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginGetAllUserInfo. EndInvoke waits for
            // completion if needed and rethrows any fault raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the synchronous result: the return value sits at index 0.
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetUserInfoByUserID", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID) 
        {
            // The user id is the fourth element, after the three credential values that every
            // operation sends first.
            object[] results = this.Invoke("GetUserInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID});
            // Deserialized as UserResult, the same type the other user lookups return.
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID, System.AsyncCallback callback, object asyncState) 
        {
            // The argument order matches GetUserInfoByUserID, so the asynchronous request
            // serializes identically.
            return this.BeginInvoke("GetUserInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserResult EndGetUserInfoByUserID(System.IAsyncResult asyncResult) {
            // Pairs only with BeginGetUserInfoByUserID; a result from another Begin method does
            // not belong here.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetUserInfoByAccount", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByAccount(string systemid, string sysAccount, string sysPassword, string account) 
        {
            // The fourth element is a login account rather than an id; otherwise the request has
            // the same shape as GetUserInfoByUserID.
            object[] results = this.Invoke("GetUserInfoByAccount", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        account});
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInfoByAccount(string systemid, string sysAccount, string sysPassword, string account, System.AsyncCallback callback, object asyncState) 
        {
            return this.BeginInvoke("GetUserInfoByAccount", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        account}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserResult EndGetUserInfoByAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetUserInfoByDPID", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserResult GetUserInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit) 
        {
            // The boolean travels as its own wrapped element after the department id. Swapping
            // positions would send each value under the wrong parameter name.
            object[] results = this.Invoke("GetUserInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit});
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit, System.AsyncCallback callback, object asyncState) 
        {
            // Same five values in the same order as the blocking GetUserInfoByDPID.
            return this.BeginInvoke("GetUserInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserResult EndGetUserInfoByDPID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetAllOUInfo", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetAllOUInfo(string systemid, string sysAccount, string sysPassword) 
        {
            // Sends only the three credentials, like GetAllUserInfo, but the response is
            // deserialized as OUResult.
            object[] results = this.Invoke("GetAllOUInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllOUInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) 
        {
            return this.BeginInvoke("GetAllOUInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public OUResult EndGetAllOUInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetOUInfoByUserID", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetOUInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID) 
        {
            // The user id again follows the credentials as the fourth element, and the reply is
            // read as OUResult.
            object[] results = this.Invoke("GetOUInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID});
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOUInfoByUserID(string systemid, string sysAccount, string sysPassword, string userID, System.AsyncCallback callback, object asyncState) 
        {
            return this.BeginInvoke("GetOUInfoByUserID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public OUResult EndGetOUInfoByUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetOUInfoByDPID", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OUResult GetOUInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit) 
        {
            // Same argument layout as GetUserInfoByDPID, including the trailing boolean, but read
            // as OUResult.
            object[] results = this.Invoke("GetOUInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit});
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOUInfoByDPID(string systemid, string sysAccount, string sysPassword, string DPID, bool withInherit, System.AsyncCallback callback, object asyncState) 
        {
            return this.BeginInvoke("GetOUInfoByDPID", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword,
                        DPID,
                        withInherit}, callback, asyncState);
        }
        
        /// <remarks/>
        public OUResult EndGetOUInfoByDPID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OUResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directory.example/WS/GetManagerInfo", RequestNamespace="http://directory.example/WS/", ResponseNamespace="http://directory.example/WS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LeaderResult GetManagerInfo(string systemid, string sysAccount, string sysPassword) 
        {
            // The only operation returning LeaderResult; it takes just the credentials.
            object[] results = this.Invoke("GetManagerInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword});
            return ((LeaderResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetManagerInfo(string systemid, string sysAccount, string sysPassword, System.AsyncCallback callback, object asyncState) 
        {
            return this.BeginInvoke("GetManagerInfo", new object[] {
                        systemid,
                        sysAccount,
                        sysPassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public LeaderResult EndGetManagerInfo(System.IAsyncResult asyncResult) {
            // Pairs only with BeginGetManagerInfo; index 0 holds the LeaderResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((LeaderResult)(results[0]));
        }
    }
}
