/*
 * Supplies an IAMS base module with an access check and lookups between account and user ID. Each
 * method reads the same three app settings and passes them as caller credentials to an ACL or HR
 * service object. The constructor sets the registered system ID, and the static helpers build a
 * fresh module and delegate to the base class's current-user getters.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Configuration;
using GarviNix.SSO;



namespace GarviNix.SSO
{
    ///<summary>
    ///供各項應用系統(非Portal類型)使用的IAMS模組
    ///</summary>
    public class SDIAMSModule : IAMSBasicModule
    {
        /// <summary>
        /// Runs the base constructor first, then sets the system ID that the base class works with.
        /// </summary>
        public SDIAMSModule()
            : base()
        {
            //讀取該系統於IAMS註冊之ＩＤ
            IAMS_SystemID = "__SDMobile-IAMS__";
        }

        ///<summary>
        ///檢查使用者是否可使用指定的應用系統
        ///若使用者可存取此應用系統，則會回傳 0
        ///回傳 0 以外的結果，代表無法存取此系統，已知問題如下：
        ///-1 : 使用者不具權限
        ///-100 : 重新登入
        ///</summary>
        ///<param name="userID">使用者帳號</param>
        ///<param name="systemID">欲瀏覽之系統編號</param>
        ///<returns>成功, 0, 失敗, 非0,重登, -100</returns>
        override protected Int32 CheckUserAppAccessRight(string userID, string systemID)
        {
            String mySystemID, mySysAcc,mySysPWSD;
            Int32 iResult;
            try
            {
                mySystemID = System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
                mySysAcc = System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
                mySysPWSD = System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];

                SDACL mySDACL = new SDACL();

                // The first three arguments identify this application to the ACL service, and the
                // last two name the user and the target system.
                CheckResult result = mySDACL.CheckUserAccessRight(mySystemID, mySysAcc, mySysPWSD, userID, systemID);

                if (result.returnValue == true)
                    iResult = 0;
                else
                {
                    // A zero appAuth with a failed check would look like success to callers, so it
                    // becomes -1. Any other value passes through, so returnValue false with
                    // appAuth 5 returns 5.
                    if (result.appAuth == 0) //確定系統沒有使用這個類別值，所以將它設定給一個固定值-1，以讓呼叫端只需檢查-100，和相反的哪一個
                        iResult = -1;
                    else
                        iResult = result.appAuth;
                }

            }
            catch (Exception)
            {
                // Any exception, such as a missing setting or a failed service call, maps to -100,
                // which callers treat as a request to log in again.
                iResult = -100;
            }
            return iResult;
        }

        ///<summary>
        ///依據User Account取得User ID
        ///</summary>
        override protected string GetUserIDByAccount(string account)
        {
            String mySystemID = System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
            String mySysAcc = System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
            String mySysPWSD = System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];

            SDHRManager myManager = new SDHRManager();

            UserResult result = myManager.GetUserInfoByAccount(mySystemID, mySysAcc, mySysPWSD, account);
            if (result != null)
            {
                // This guards against a null or empty userInfo array. Only the first entry is
                // used, and a null here makes the method return null rather than throw.
                if ((result.userInfo != null) && (result.userInfo.Length > 0) && (result.userInfo[0] != null))
                {
                    return result.userInfo[0].UserID;//Account轉UserID
                }
                else
                    return null;
            }
            else
                return null;
        }

        protected override string GetAccountByUserID(string userID)
        {
            String MyResult;
            
            String mySystemID = System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
            String mySysAcc = System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
            String mySysPWSD = System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];

            SDHRManager myManager = new SDHRManager();

            
            UserResult result = myManager.GetUserInfoByUserID(mySystemID,mySysAcc, mySysPWSD, userID);
            // The same guard as the account lookup, written as one condition. Any missing part
            // yields null, otherwise the first entry's LoginID is returned.
            if (result != null && result.userInfo != null && result.userInfo.Length > 0 && result.userInfo[0] != null)
                MyResult = result.userInfo[0].LoginID;
            else
                MyResult = null;
            return MyResult;
            
        }

        /// <summary>
        /// 取得幹才系統User ID 
        /// </summary>
        /// <returns> User ID</returns>
        public static String GetUserID()
        {
            // Each call builds a new module so that the constructor has set the system ID before
            // the base getter runs.
            SDIAMSModule module = new SDIAMSModule();
            return module.GetBasicUserID();
        }
        /// <summary>
        /// 取得目前登入使用者代號 / 帳號
        /// </summary>
        /// <returns> Account</returns>
        public static String GetUserAccount()
        {
            SDIAMSModule module = new SDIAMSModule();
            return module.GetBasicUserAccount();
        }
    }
}
