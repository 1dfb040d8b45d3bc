/*
 * Defines XML-serializable record and result types for user, department, leader and
 * temporary-group data under one web service namespace; most result types pair an integer status
 * code with their payload. It also defines a printable-ASCII shift cipher whose number of passes
 * comes from the key. Static helpers read application settings to build service endpoints and
 * system IDs. They also wrap the cipher with a fixed keyword and look up a user ID through the HR
 * service client.
 */
using System;
using System.Web;

namespace GarviNix.SSO
{
    //用户基本资料
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class UserDetail
    {
        /// <summary>
        /// 用户ID，重复性检测以UserID为主，与LoginID无必然关系！
        /// </summary>
        public string UserID = null;
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName = null;
        /// <summary>
        /// 登录ID，由于OA的ActiveDirectory的关系，需要保持全公司唯一
        /// </summary>
        public string LoginID = null;
        /// <summary>
        /// 邮件地址
        /// </summary>
        public string Email = null;
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile = null;
        /// <summary>
        /// 固定电话
        /// </summary>
        public string TelephoneNumber = null;
        /// <summary>
        /// 生日，保持 2005-06-03 的格式
        /// </summary>
        public string Birthday = null;
        /// <summary>
        /// 用户的直属部门ID
        /// </summary>
        public string DPID = null;
        /// <summary>
        /// 用户直属部门的名称 
        /// </summary>
        public string DPName = null;
        /// <summary>
        /// 用户的直属部门代码 
        /// </summary>
        public string DPCode = null;
        /// <summary>
        /// 用户直属部门的父部门ID
        /// </summary>
        public string ParentDPID = null;
        /// <summary>
        /// 直属部门的完整名称
        /// </summary>
        public string DPFullName = null;
        /// <summary>
        /// 工种代码，取自数据字典，数据字典需定义Tpye = "JobType"
        /// </summary>
        public string JobTypeID = null;
        /// <summary>
        /// 工种描述, 如“项目经理”
        /// </summary>
        public string desJobType = null;
        /// <summary>
        /// 员工类别ID，取自数据字典，数据字典需定义Tpye = "EmployeeClass"
        /// </summary>
        public string EmployeeClassID = null;
        /// <summary>
        /// 员工类别的描述，如：“合同工”
        /// </summary>
        public string desEmployeeClass = null;
        /// <summary>
        /// 性别，0 =未知，1 = 男性，2 = 女性
        /// </summary>
        public int SexID = 0;
        public string orderNo = null;
        /// <summary>
        /// 角色，直接将角色名称用“;”进行连接，再一并传过来
        /// </summary>
        public string UserRole = null;
        /// <summary>
        /// 用户签名，直接传入源代码，不做格式化
        /// </summary>
        public string UserLigion = null;
        public string IsTmpUser = null;
    }

    //OUXML 的查询结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class OUXMLResult
    {
        /// <summary>
        /// 0操作成功，1表示传入wsAccount与 wsPassword 身份验证失败！
        /// </summary>
        public int appAuth = 0;
        /// <summary>
        /// OUXMLInfo 
        /// </summary>
        public string OUXMLInfo = null;
    }
    //临时部门的查询结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class TmpOUResult
    {
        /// <summary>
        /// 0操作成功，1表示传入wsAccount与 wsPassword 身份验证失败！
        /// </summary>
        public int returnCode = 0;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string returnMessage = null;

        /// <summary>
        /// tmpOUInfo 
        /// </summary>
        public System.Data.DataSet tmpOUInfo;
    }
    //临时用户的查询结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class TmpUserResult
    {
        /// <summary>
        /// 0操作成功，1表示传入wsAccount与 wsPassword 身份验证失败！
        /// </summary>
        public int returnCode = 0;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string returnMessage = null;
        /// <summary>
        /// tmpUserInfo 
        /// </summary>
        public System.Data.DataSet tmpUserInfo;
    }

    //部分管理员的姓名和DPID的结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class LeaderDetail
    {
        /// <summary>
        /// 管理员所涉及的部门ID
        /// </summary>
        public string DPID = null;
        /// <summary>
        /// leaderSwitch
        /// </summary>
        public string POS = null;
        /// <summary>
        /// 用户UserID
        /// </summary>
        public string UserID = null;
        public string Sequence = null;
    }
    //返回一个管理员结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class LeaderResult
    {
        /// <summary>
        /// 0操作成功，1表示传入wsAccount与 wsPassword 身份验证失败！
        /// </summary>
        public int appAuth = 0;
        /// <summary>
        /// 部门信息结果集 leaderInfo 
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public LeaderDetail[] leaderInfo = null;
    }

    //部门信息的详细资料集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class OUDetail
    {
        /// <summary>
        /// 部门DPID
        /// </summary>
        public string DPID = null;
        /// <summary>
        /// 获取部门的名称
        /// </summary>
        public string DPName = null;
        /// <summary>
        /// 获取上一级部门的DPID
        /// </summary>
        public string ParentDPID = null;
        /// <summary>
        /// 获取部门的完整名称
        /// </summary>
        public string DPFullName = null;
        /// <summary>
        /// 获取部门的代码
        /// </summary>
        public string DPCode = null;
        /// <summary>
        /// 是否临时工作组，0：不是， 1：是
        /// </summary>
        public string IsTmpDP = null;
        public string deptOrderNo = null;
        public string DpLv = null;
    }

    //返回一个部门集合信息结果集
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://iamsweb.pelnotec.example/WS/")]
    public class OUResult
    {
        /// <summary>
        /// 0操作成功，1表示传入wsAccount与 wsPassword 身份验证失败！
        /// </summary>
        public int appAuth = 0;
        /// <summary>
        ///  部门信息结果集 OUInfo 
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public OUDetail[] OUInfo = null;
    }
    /// <summary>
    /// 加解密算法
    /// </summary>
    public class BrirolorEncrypt
    {
        /// <summary>
        /// Lowest encodable code (space); both ciphers drop any character below it.
        /// </summary>
        private const int MIN_ASC = 32;
        /// <summary>
        /// Highest encodable code ('~'); characters above it are dropped too.
        /// </summary>
        private const int MAX_ASC = 126;
        /// <summary>
        /// Count of codes from 32 to 126 inclusive (126 - 32 + 1 = 95); every shift wraps modulo
        /// this value, so results stay printable.
        /// </summary>
        private const int NUM_ASC = 95;
        /// <summary>
        /// Passes still to run. The keyed constructor sets it, and every encryptCode or decryptCode
        /// call on the instance decrements it, recursive calls included. An instance's count is
        /// therefore used up by its first top-level call.
        /// </summary>
        private int loop = 0;

        /// <summary>
        /// Leaves loop at zero, so each call decrements it below one and runs a single pass.
        /// </summary>
        public BrirolorEncrypt()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="key"></param>
        public BrirolorEncrypt(string key)
        {
            // Fixes the pass count, 1 to 5, before any encrypt or decrypt call; the count depends
            // only on the key.
            setGenLoop(key);
        }

        /// <summary>
        /// 組成假字串
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private string unionString(string inputStr)
        {
            // Filler alphabet; one randomly chosen character from it is placed before each input
            // character.
            string str1 = "1234567890qwertyuiopasdfghjklzxcvbnm!@#$%^&*()_+?{}':|=-[]<>";
            string outStr = "";
            int len, rand_i;
            len = str1.Length;
            string tmpstr = "";

            Random r1 = new Random();

            // Each input character becomes a pair of random filler then the original, doubling the
            // length; "ab" can become "#a7b".
            for (int i1 = 0; i1 < inputStr.Length; i1++)
            {
                rand_i = (int)(len * r1.NextDouble());
                tmpstr = str1.Substring(rand_i, 1) + inputStr.Substring(i1, 1);
                outStr += (tmpstr);
            }
            return outStr.Trim();
        }

        /// <summary>
        /// 拆開假字串
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private string splitString(string inputStr)
        {
            string outStr = "";

            for (int i1 = 0; i1 < inputStr.Length; i1++)
            {
                // Keeps odd positions only, the second character of each pair that unionString
                // writes, so "#a7b" yields "ab".
                if (i1 % 2 != 0)
                {
                    outStr += inputStr.Substring(i1, 1);
                }
            }
            return outStr.Trim();
        }

        /// <summary>
        /// 加密算法
        /// </summary>
        /// <param name="fromString"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string encryptCode(string fromString, string key)
        {
            string theTempStr = ""
            ;
            string outStr = "";
            Char strChar;
            // key轉換成數字
            int int_NumericKey = (int)NumericKey(key);
            long tempLong;
            Random r1 = new Random(int_NumericKey);

            int len = fromString.Length;

            for (int j1 = 0; j1 < len; j1++)
            {
                strChar = Convert.ToChar(fromString.Substring(j1, 1));
                // Only printable ASCII is encoded; a newline or non-Latin letter is simply left
                // out of the output.
                if (strChar >= MIN_ASC && strChar <= MAX_ASC)
                {
                    // Maps the character into 0..94 so the modulo shift wraps within the printable
                    // range.
                    strChar = (char)(strChar - MIN_ASC);
                    int_NumericKey = 48;

                    // Fixed shift of 48 modulo 95; 'A' (65) gives 65-32=33, then (33+48)%95=81,
                    // then 81+32=113, which is 'q'.
                    tempLong = ((long)strChar + int_NumericKey)%NUM_ASC;
               
                  outStr = outStr +Convert.ToChar( tempLong+MIN_ASC);
                }
            }
            /* 不再次加密 */
            theTempStr = outStr.Trim();

            /* 多次加密 */
            loop--;
            // Re-encrypts the whole result while passes remain. With loop at 3 the calls leave it
            // at 2, 1 and 0, so three passes run. Their total shift is 144 mod 95 = 49.
            if (loop > 0)
            {
                theTempStr = encryptCode(outStr, key);
            }
            
            return theTempStr;
        }

        /// <summary>
        /// 解密算法
        /// </summary>
        /// <param name="fromString"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string decryptCode(string fromString, string key)
        {
            string theTempStr = "";
            string outStr = "";
            Char strChar;

            int int_NumericKey = (int)NumericKey(key);
            long tempLong;
            Random r1 = new Random(int_NumericKey);

            int len = fromString.Length;

            for (int j1 = 0; j1 < len; j1++)
            {
                strChar = Convert.ToChar(fromString.Substring(j1, 1));
                if (strChar >= MIN_ASC && strChar <= MAX_ASC)
                {
                    // Same mapping into 0..94 as encryptCode, so the shift can be undone in the
                    // same range.
                    strChar = (char)(strChar - MIN_ASC);

                    int_NumericKey = 48;
                    // In C#, % keeps the dividend's sign, so a negative difference is lifted into
                    // 0..94 below. For 'O' (79): 79-32=47, 47-48=-1, -1+95=94, 94+32=126, which is
                    // '~'.
                    tempLong = ((long)strChar - int_NumericKey) % NUM_ASC;
                    if (tempLong < 0)
                        tempLong += NUM_ASC;


                    outStr = outStr + Convert.ToChar(tempLong + MIN_ASC);
                }
            }
            
            //不再次取代亂數
            theTempStr = outStr;

            /* 多次解密 */
            loop--;
            // Mirrors the encryption recursion. Undoing n passes needs the same n, so decryption
            // reverses encryption only when both instances start with equal loop values. The keyed
            // constructor gives equal values for the same key.
            if (loop > 0)
            {
                theTempStr = decryptCode(outStr, key);
            }

            return theTempStr;


        }

        /// <summary>
        /// 密鑰轉成為數字
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private long NumericKey(string key)
        {
            long longP = 0;
            long tempL = 0;
            long tempM = 0;
            long tempN = 0;
            // An empty key skips the loop and yields 0, which loopkey maps to one pass.
            int len = key.Length;

            // XORs each character code in twice, shifted left by tempM and by tempN bits. The
            // shifts repeat in cycles of 19 and 23 positions.
            for (int j1 = 0; j1 <= (len - 1); j1++)
            {
                tempL = Convert.ToChar(key.Substring(j1, 1));

                // Exponents stay below 19 and 23, so a 16-bit code times 2^22 fits easily in a
                // long.
                long pow1 = (long)Math.Pow(2, tempM);
                long pow2 = (long)Math.Pow(2, tempN);

                longP ^= (tempL * pow1);
                longP ^= (tempL * pow2);

                // tempM runs 0, 7, 14, 2, 9, … and tempN runs 0, 13, 3, 16, 6, …, spreading later
                // characters across different bit positions.
                tempM = (tempM + 7) % 19;
                tempN = (tempN + 13) % 23;
            }
            return longP;
        }

        /// <summary>
        /// 根据密钥设置加解密次数
        /// </summary>
        /// <param name="key"></param>
        private void setGenLoop(string key)
        {
            // The cast to int keeps the low 32 bits of the key number, which can make it negative.
            this.loop = loopkey((int)NumericKey(key));
        }

        /// <summary>
        /// to get the loop
        /// </summary>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private int loopkey(int keyNumber)
        {
            int optloop;
            // A negative keyNumber gives a remainder from -4 to 0. Those values hit case 0 or the
            // default, so the result is 1 pass. Non-negative values map remainder r to r+1 passes.
            switch (keyNumber % 5)
            {
                case 0:
                    optloop = 1;
                    break;
                case 1:
                    optloop = 2;
                    break;
                case 2:
                    optloop = 3;
                    break;
                case 3:
                    optloop = 4;
                    break;
                case 4:
                    optloop = 5;
                    break;
                default:
                    optloop = 1;
                    break;
            }
            return optloop;
        }
    }
    public class Functions
    {
        public static string GetConfigValue(string key)
        {
            // A missing setting becomes an empty string, so callers can test with Trim() != ""
            // rather than null checks.
            string theValue = System.Configuration.ConfigurationSettings.AppSettings[key];
            if (theValue == null) theValue = "";
            return theValue.Trim();
        }

        public static string GetEncryptStr(string str)
        {
            // The same keyword goes to the constructor and to the call. A fresh instance per call
            // gives every encryption and decryption the same pass count.
            string theKeyword = "<ENCRYPT_KEY>";
            BrirolorEncrypt theCipher = new BrirolorEncrypt(theKeyword);

            return theCipher.encryptCode(str, theKeyword);
        }

        public static string GetDecryptStr(string str)
        {
            string theKeyword = "<ENCRYPT_KEY>";
            // Must match the keyword in GetEncryptStr; otherwise the pass counts differ and the
            // text does not round-trip.
            BrirolorEncrypt theCipher = new BrirolorEncrypt(theKeyword);

            return theCipher.decryptCode(str, theKeyword);
        }

        /// <summary>
        /// Returns either a trimmed UserID or a message starting with "ERROR：" in the same string.
        /// Callers must check that prefix before using the value as an ID.
        /// </summary>
        public static string GetUserIDByLoginID(string SystemID, string wsAccount, string wsPassword, string LoginID)
        {
            string theUserID = "";

            HRManager theHRManager = new HRManager();

            // Points the client at the HR service page built from configuration, before the
            // request is made.
            theHRManager.Url = Functions.GetIAPWebServiceURL("HRManager.asmx");
            UserResult theUserResult = theHRManager.GetUserInfoByAccount(SystemID, wsAccount, wsPassword, LoginID);

            // appAuth 0 means the service accepted wsAccount and wsPassword; any other value is
            // reported as an authentication failure.
            if (theUserResult.appAuth == 0)
            {
                // Only the first returned user is used. A null, empty or null-first array is
                // treated as "no user for this LoginID".
                if (theUserResult.userInfo != null && theUserResult.userInfo.Length > 0 && theUserResult.userInfo[0] != null)
                {
                    theUserID = theUserResult.userInfo[0].UserID.Trim();
                }
                else
                {
                    theUserID = "ERROR：没能根据LoginID找回UserID，该用户数据可能存在问题！";
                }
            }
            else
            {
                theUserID = "ERROR：调用 Web Service 接口时，未能通过身份验证 ！";
            }

            return theUserID;
        }

        /// <summary>
        /// Builds a service page address. An explicit base setting wins. Otherwise the host is
        /// composed from the company code, with optional test-site marking.
        /// </summary>
        public static string GetIAPWebServiceURL(string WSPageName)
        {
            string theIAPWebServiceURL = GetConfigValue("__IAPWebServiceURL__");

            string theIsTestSite = GetConfigValue("__WebServiceTest__");
            string theCompanyCode = GetConfigValue("__CompanyCode__");

            string theWebServiceURL = "";

            if (theIAPWebServiceURL.Trim() != "")
            {
                // Appends a slash only when the configured base lacks one, so both forms of the
                // setting give a single separator.
                theWebServiceURL = (theIAPWebServiceURL.EndsWith("/") ? theIAPWebServiceURL : theIAPWebServiceURL + "/") + WSPageName;
            }
            else
            {
                string theCenterSiteCompanys = "GZ,ST,SD,DG";
                theWebServiceURL = "http://";

                // With the test flag set to "true" (any case), "t" is prefixed to the host name.
                if (theIsTestSite.ToLower() == "true")
                {
                    theWebServiceURL += "t";
                }

                if (theCompanyCode.Trim() != "")
                {
                    // Codes found in the central-site list get the "iams" host prefix; all others
                    // get "iap". The code is upper-cased and trimmed before the lookup.
                    if (theCenterSiteCompanys.IndexOf(theCompanyCode.ToUpper().Trim()) != -1)
                    {
                        theWebServiceURL = theWebServiceURL + "iams" + "." + theCompanyCode.Trim() + ".pelnotec.example/WS/" + WSPageName;
                    }
                    else
                    {
                        theWebServiceURL = theWebServiceURL + "iap" + "." + theCompanyCode.Trim() + ".pelnotec.example/WS/" + WSPageName;
                    }
                }
                else
                {
                    // Without a base setting or a company code no address can be formed, so this
                    // throws instead of returning a partial address.
                    throw new Exception("关键性错误：没有定义__CompanyCode__");
                }
            }

            return theWebServiceURL;
        }

        public static string GetPELNOTECWebServiceURL()
        {
            string thePELNOTECWebServiceURL = "";

            // A debug flag of "true" (any case) selects a fixed debug endpoint and ignores the
            // configured path.
            string theIsLocalTestSite = GetConfigValue("__SSODebug__");

            if (theIsLocalTestSite.ToLower() == "true")
            {
                thePELNOTECWebServiceURL = "http://portal-oa.pelnotec.example:9999/uipservice2/uipservice.asmx";
            }
            else
            {

                string theConfigNode = GetConfigValue("__PELNOTECPortalWSPath__");

                // A non-empty configured path is used as given; otherwise a fixed default endpoint
                // is returned.
                if (theConfigNode.Trim() != "")
                {
                    thePELNOTECWebServiceURL = theConfigNode;
                }
                else
                {
                    thePELNOTECWebServiceURL = "http://10.243.1.158:9999/uipservice2/uipservice";
                }
            }
            return thePELNOTECWebServiceURL;
        }

        /// <summary>
        /// 增加此方法，方便在IAP与IAMS两个公共站点之间转换
        /// </summary>
        /// <returns></returns>
        public static string GetIAPSystemID(string CompanyCode)
        {
            string theIAPSystemID = "";
            string theCenterSiteCompanys = "GZ,ST,SD,DG";

            string theIAMSSystemID = GetConfigValue("__IAPSystemID__");

            if (theIAMSSystemID.Length > 0)
            {
                theIAPSystemID = theIAMSSystemID;
            }
            else
            {
                // The company code is matched as passed, without the upper-casing
                // GetIAPWebServiceURL applies. "GZ" gives "__GZMobile-IAMS__", and a code outside
                // the list, such as "BJ", gives "__BJMobile-IAP__".
                if (theCenterSiteCompanys.IndexOf(CompanyCode) != -1)
                    theIAPSystemID = "__" + CompanyCode + "Mobile-IAMS__";
                else
                    theIAPSystemID = "__" + CompanyCode + "Mobile-IAP__";
            }

            return theIAPSystemID;
        }

    }
}
