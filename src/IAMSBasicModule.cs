/*
 * Authenticates each incoming request in an ASP.NET pipeline module before the page runs. On
 * BeginRequest it tries a fixed chain of sources: ignored URLs, required configuration, an AD
 * passport cookie when AD sign-on is enabled, the iPlanetDirectoryPro cookie validated through
 * UIPService, a local IAMS passport cookie, and finally a per-system personal token. The first
 * source that applies ends the chain and sets a numeric outcome, which a closing switch turns into
 * pass-through, an error text, or a script redirect to the login page. Successful checks write the
 * personal token cookie, holding encrypted userID|account, so later requests pass at the token
 * stage. Subclasses supply user lookups and access rules by overriding the virtual methods, whose
 * base versions return fixed values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Configuration;
using System.Text.RegularExpressions;

namespace GarviNix.SSO
{

    public class IAMSBasicModule : IHttpModule, IRequiresSessionState
    {
        // 系统物理标识
        protected String IAMS_SystemID = "";

        public IAMSBasicModule()
        {
        }

        /// <summary> 
        /// 析构函数：由对象释放器调度完成
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 系统创建后调用，Http请求被传递给进程的方法，注册BeginRequest（URL请求开始触发）开始处理URL请求时引发此方法
        /// </summary>
        public void Init(HttpApplication context)
        {
            // Only BeginRequest is hooked, so the check runs before the page handler on every
            // request routed through this application.
            context.BeginRequest += new EventHandler(this.OnBeginRequest);
        }
        
        /// <summary>
        /// 处理请求，判断是通过GMCC认证,已登录,登录,或跳转至权限拒绝页面.
        /// </summary>
        public void OnBeginRequest(Object o, EventArgs ea)
        {
            HttpApplication app = (HttpApplication) o;
            HttpContext ctx = app.Context;
            String userRequest;
            // 0表示已登录过，1表示config配置问题，2表示未通过认证，3表示无权限访问，4表示省认证失败，无法访问
            int checkResult = 2;
            int iRel = 0;
            String errorMsg = "";
            String sysID = "";
            String companyCode = "";
            // Once true, every later stage is skipped, so the order of the blocks below sets which
            // cookie takes precedence.
            bool jumpOutProcess = false;
				
            userRequest = app.Context.Request.Url.ToString();
            sysID = ConfigurationSettings.AppSettings["__SystemID__"];
            companyCode = ConfigurationSettings.AppSettings["__CompanyCode__"];

            //=======================================================
            // Judge if this page is ignored.
            //=======================================================
            if (this.IsIgnorePages(userRequest))
            {
                // -1 lets the request through untouched; the final switch writes nothing for it.
                checkResult = -1;
                jumpOutProcess = true;
            }
		
            //=======================================================
            // Check whether SystemID & CompanyCode is existed.
            //=======================================================
            if (!jumpOutProcess)
            {
                if (sysID == null || sysID == "" 
                    || companyCode == null || companyCode == "")
                {
                    errorMsg = "系统定义关键性错误：没有定义SystemID或CompanyCode";
                    checkResult = 1;
                    jumpOutProcess = true;
                }
            }

            // Trimming happens after the emptiness check, so a value of only spaces passes that
            // check and becomes empty here.
            sysID = (sysID == null) ? "" : sysID.Trim();
            companyCode = (companyCode == null) ? "" : companyCode.Trim();
            // For example, company code gz and system ID S01 give the cookie name GZS01Token.
            String personalTokenName = companyCode.ToUpper() + sysID + "Token";
		
            //===============================================================
            // 判断访问系统是否为AD SingleSignOn System
            // if __ADSSOLogin__ == "TRUE" then
            //	1. adLogin_Passport process
            // 2. if ADLogin-Passport cookie is missing then redirect to login page.
            //	  if it exists then check access right.
            //================================================================
            if (!jumpOutProcess)
            {
                // Convert.ToBoolean returns false for a missing key but throws FormatException for
                // text other than true or false.
                if (Convert.ToBoolean(ConfigurationSettings.AppSettings["__ADSSOLogin__"]) == true)
                {
                    // The cookie name embeds the upper-cased company code, e.g.
                    // __GZADLogin-Passport__.
                    string personalADLoginName = "__"+companyCode.Trim().ToUpper()+"ADLogin-Passport__";
                    if (ctx.Request.Cookies[personalADLoginName] != null)
                    {
                        string encryptString = ctx.Request.Cookies[personalADLoginName].Value.Trim();
                        // The cookie holds URL-encoded ciphertext, so it is decoded before
                        // decryption; the decrypted text uses '|' between fields.
                        string decryptString = GetDecryptStr(HttpContext.Current.Server.UrlDecode(encryptString));
                        // Convert System Account to basicUserID
                        string[] decryptArray = decryptString.Split(new Char[]{'|'});

                        // Split always yields at least one element, so index 0 exists even without
                        // a separator.
                        string strBasicUserID = decryptArray[0];
                        // account is used to return back to change password.					
                        string strBasicUserAccount = GetAccountByUserID(strBasicUserID);
                        
                        // Unlike the UIP and local branches, this path has no IAMS_SystemID
                        // shortcut, so the access check always runs.
                        iRel = CheckUserAppAccessRight(strBasicUserID,sysID);
				
                        switch (iRel)
                        {
                            case 0:
                                GeneratePersonalToken(ctx,personalTokenName,strBasicUserID,strBasicUserAccount);
                                checkResult = 0;					
                                break;
                            case -1: // Without Access Right
                                // errorMsg stays empty here, so the case 3 response body is empty.
                                checkResult = 3;
                                break;					
                            case -100: //data exception 
                                checkResult = 9;
                                break;					
                            // Any code not listed above, including -2, is reported as a
                            // configuration error.
                            default: // account check fail
                                errorMsg = "系统定义关键性错误：SSO定义信息中的系统接入账号与密码不正确";
                                checkResult = 1;
                                break;
                        } //end switch
                    }
                    else
                        checkResult = 2;

                    // Set whether or not the cookie exists, so with AD sign-on enabled the UIP,
                    // local and token stages never run.
                    jumpOutProcess = true;
                } //end if ADSSOLogin
            }
		
            //===============================================================
            // 判断UIP cookie是否存  
            // 存在则获取合法用户ID 否则判断本地Token是否存在
            //================================================================
            if (!jumpOutProcess)
            {
                if (ctx.Request.Cookies["iPlanetDirectoryPro"] != null)
                {
                    String pelnotecUIPSystemID = ConfigurationSettings.AppSettings["__PELNOTECSystemID__"];
				
                    // Only the value true, after trimming and in any case, appends the exception
                    // text to the error shown.
                    String errorShowFlag = ConfigurationSettings.AppSettings["__ShowSSOErrMsg__"];
                    if (errorShowFlag == null)
                        errorShowFlag = "";
                    else
                        errorShowFlag = errorShowFlag.Trim().ToLower();
				
                    // Without this ID the token cannot be validated, so the outcome is a
                    // configuration error and the remote call is skipped.
                    if (pelnotecUIPSystemID == null || pelnotecUIPSystemID == "")
                    {
                        errorMsg = "系统定义关键性错误：没有定义GMCCSystemID";
                        checkResult = 1;
                    }
                    else
                    {
                        UIPService uipService = new UIPService();
                        string UIPToken = ctx.Server.UrlDecode(ctx.Request.Cookies["iPlanetDirectoryPro"].Value.Trim());
                        AuthResult authRes = new AuthResult();
	
                        try
                        {
                            // A thrown exception is caught below and forces authResult to false,
                            // so a network failure ends as outcome 4 with its own message.
                            authRes = uipService.ValidateToken(UIPToken, pelnotecUIPSystemID);
                        }
                        catch(Exception er)
                        {					
                            authRes.authResult = false;
                            errorMsg = "调用省公司接口（ValidateToken）验证用户身份出错！请检查网络连接或稍后重试！";
                            if (errorShowFlag.Equals("true"))
                                errorMsg = errorMsg + " " + er.Message;
                        }
				
                        if (authRes.authResult == true)
                        {
                            String account = authRes.account;
                            // The base GetUserIDByAccount returns "", so without an override every
                            // UIP login ends as outcome 3.
                            String strBasicUserID = GetUserIDByAccount(account);
                            if (strBasicUserID == null || strBasicUserID.Trim() == "")
                            {
                                checkResult = 3;
                                errorMsg = "用户数据错误，此账号在本地无对应的用户数据，登录账号："+account;
                            }
                            else if (sysID.ToUpper() == IAMS_SystemID.ToUpper())
                            {
                                GeneratePersonalToken(ctx,personalTokenName,strBasicUserID,account);
                                checkResult = 0;
                            }
                            else
                            {
                                // -2 is handled only here and in the local branch; the AD branch
                                // folds it into the default case.
                                iRel = CheckUserAppAccessRight(strBasicUserID , sysID);
                                switch (iRel)
                                {
                                    case 0:
                                        GeneratePersonalToken(ctx,personalTokenName,strBasicUserID,account);
                                        checkResult = 0;
                                        break;
                                    case -1: // Without Access Right
                                        checkResult = 3;
                                        errorMsg = "对不起，你无权访问该系统，系统ID：" + sysID;						
                                        break;
                                    case -2: //WebService Invoke Error
                                        checkResult = 1;						
                                        errorMsg = "Web Service 调用接入信息错误！";
                                        break;						
                                    case -100: //data exception 
                                        checkResult = 9;
                                        break;						
                                    default: // account check fail
                                        errorMsg = "系统定义关键性错误：SSO定义信息中的系统接入数据不匹配";
                                        checkResult = 1;
                                        break;
                                } //end switch
                            }
                        } // end if authResult
                        else
                        {
                            checkResult = 4;
                            // A non-empty errorMsg means the exception path above already set it;
                            // only a normal negative reply shows authMsg.
                            if (errorMsg.Trim().Equals(""))
                                errorMsg = "省公司认证返回失败，附加信息：" + authRes.authMsg;
                        }
                    }

                    // Set even when the outcome is a configuration error, so a UIP cookie always
                    // ends the chain.
                    jumpOutProcess = true;		
                }// end if UIP Cookie exists.
            }

            //===============================================================
            // 本地cookie是否存在             
            //================================================================
            if (!jumpOutProcess)
            {
                // The local passport name, e.g. __GZIAMS-Passport__, is built the same way by
                // every reader of this cookie.
                HttpCookie basicCookie = ctx.Request.Cookies["__"+companyCode.Trim().ToUpper()+"IAMS-Passport__"];
                if (basicCookie != null && basicCookie.Value.Trim() != "")
                {	
                    // Both helpers reread and decrypt this same cookie through
                    // HttpContext.Current. The account comes back "" when the decrypted text has
                    // no '|'.
                    String userID = GetUserIDFromLocalToken();
                    String userAccount = GetAccountFromLocalToken();
							
                    if (sysID.ToUpper() == IAMS_SystemID.ToUpper()) 
                    {
                        GeneratePersonalToken(ctx,personalTokenName,userID,userAccount);
                        checkResult = 0;
                    }
                    else
                    {
                        iRel = CheckUserAppAccessRight(userID , sysID);
                        switch (iRel)
                        {
                            case 0:
                                GeneratePersonalToken(ctx,personalTokenName,userID,userAccount);
                                checkResult = 0;
                                break;
                            case -1: // Without Access Right
                                checkResult = 3;						
                                break;
                            case -2: //WebService Invoke Error
                                checkResult = 1;						
                                errorMsg = "Web Service 调用接入信息错误！";
                                break;						
                            case -100: //data exception 
                                checkResult = 9;
                                break;						
                            default: // account check fail
                                errorMsg = "系统定义关键性错误：SSO定义信息中的系统接入账号与密码不正确";
                                checkResult = 1;
                                break;
                        } //end switch
                    } //end if sysID

                    jumpOutProcess = true;
                } //end if basicCookie
            }//end if jumpOut
		
            //===============================================================
            // 个性化令牌是否存在
            //================================================================
            if (!jumpOutProcess)
            {						
                // IndexOf greater than 0 requires at least one character before the first '|', so
                // a token with an empty user ID or no separator is rejected. A valid token passes
                // without any access check.
                if (ctx.Request.Cookies != null && ctx.Request.Cookies[personalTokenName] != null
                    && ctx.Request.Cookies[personalTokenName].Value.ToString() != ""
                    && GetDecryptStr(ctx.Server.UrlDecode(ctx.Request.Cookies[personalTokenName].Value.ToString().Trim())).IndexOf("|") > 0)
                {
                    checkResult = 0;															
                    jumpOutProcess = true;
                } //end if check cookie exists
            }

            // Reached only when no stage applied, which leads to the login redirect.
            if (!jumpOutProcess)
                checkResult = 2;

            //===============================================================
            // 判断完成开始进行处理
            // case -1 直接进行正常处理
            // case 0 已通过认证，直接进行正常处理
            // case 1 提示错误信息
            // case 2 访问的地址没有进行身份认证，跳转到登陆页面
            // case 3 返回权限不足处理信息
            // case 9 网络连接或配置异常
            //================================================================
            switch (checkResult)
            {
                // Outcomes -1 and 0 leave the response alone, so the requested page runs normally.
                case -1:
                    break;
                case 0:
                    break;
                case 1:
                    //redirect to error page.
                    ctx.Response.Clear();
                    // CompleteRequest skips the rest of the pipeline, so the page handler never
                    // runs and only this text is returned.
                    ctx.Response.Write(errorMsg + "请检查 Web.config文件相关键值 ！");
                    app.CompleteRequest();				
                    break;
                case 2:
                    //用户未登录或登录失败
                    string LoginPage = ConfigurationSettings.AppSettings["__LoginPage__"];
                    // Without a login page the user cannot be redirected, so a configuration
                    // message is written instead.
                    if (LoginPage == null || LoginPage == "")
                    {
                        ctx.Response.Clear();
                        ctx.Response.Write("系统定义关键性错误：没有定义LoginPage");
                        app.CompleteRequest();
                    }
                    else
                    {
                        ctx.Response.Clear();
                        //如果目标系统的sysid 与 iams系统不一致，则跳转到相应的登录页面，并且传入相应的sysid
                        if (sysID.Trim().ToUpper() != IAMS_SystemID.ToUpper())
                        {
                            // top.location.replace sends the whole window, including any frames,
                            // to the login page. The original URL is URL-encoded so it survives as
                            // one query value. For example, LoginPage /Login.aspx and sysID S01
                            // give /Login.aspx?systemID=S01&userRequest=<encoded URL>.
                            ctx.Response.Write("<script language=javascript>top.location.replace('" + LoginPage + "?systemID=" + sysID.Trim()+"&userRequest="+HttpUtility.UrlEncode(HttpContext.Current.Request.Url.ToString()) + "')</script>");                            
                        }
                        else
                        {
                            //如果目标系统的sysid 与 iams系统一致，直接跳转到相应的登录页面
                            ctx.Response.Write("<script language=javascript>top.location.replace('" + LoginPage + "?userRequest="+HttpUtility.UrlEncode(HttpContext.Current.Request.Url.ToString()) + "')</script>");
                        }
                        app.CompleteRequest();
                    }
                    break;
                // Outcomes 3 and 4 show only errorMsg, which earlier branches may have left empty.
                case 4:
                case 3:
                    ctx.Response.Clear();
                    ctx.Response.Write(errorMsg);
                    app.CompleteRequest();
                    break;
                case 9:
                    ctx.Response.Clear();
                    // Outcome 9 comes from an access check returning -100; the fixed prefix
                    // precedes any collected message.
                    ctx.Response.Write("对不起！网络连接异常或您的配置存在问题。"+errorMsg);
                    app.CompleteRequest();
                    break;
            }

            // Runs for every outcome, including pass-through, and tells browsers the response
            // expires immediately.
            ctx.Response.Expires = 0;
        }

        /// <summary>
        /// 根据字符串中是否有*号对requestURL进行判断
        /// </summary>
        /// <returns>true/false</returns>
        protected bool checkByRegex(String ignoreStr, String requestURL)
        {
            // 采用正则表达式鉴定
            if (ignoreStr.StartsWith("@"))
            {
                // An entry starting with @ is treated as a raw regular expression, with the marker
                // removed.
                ignoreStr=ignoreStr.Substring(1);
                Regex rex = new Regex(ignoreStr, RegexOptions.IgnoreCase);
                Match m = rex.Match(requestURL);
                // The match must start before the first '?', so a pattern found only in the query
                // string does not count. The pattern is unanchored, so it may match anywhere in
                // the scheme, host or path.
                if (m.Success && (requestURL.IndexOf("?") < 0 || m.Index < requestURL.IndexOf("?")))  return true;
                else return false;
            }
            else if (!ignoreStr.Equals(""))
            {
                // Wildcards become word-character runs, and &, ., ? become literals. Each
                // replacement's output contains none of the characters handled by later steps, so
                // the order keeps them from being rewritten. For example, *.js?* becomes
                // (\w)*[.]{1}js[?]{1}(\w)*.
                ignoreStr=ignoreStr.Replace("*","(\\w)*");
                ignoreStr=ignoreStr.Replace("&","[&]{1}");
                ignoreStr=ignoreStr.Replace("+","(\\w)+");
                ignoreStr=ignoreStr.Replace(".","[.]{1}");
                ignoreStr=ignoreStr.Replace("?","[?]{1}");
                Regex rex = new Regex(ignoreStr, RegexOptions.IgnoreCase);
                Match m = rex.Match(requestURL);
                if (m.Success && (requestURL.IndexOf("?") < 0 || m.Index < requestURL.IndexOf("?")))  return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// 检测当前请求的URL，如果属于忽略的页面则跳过该页面
        /// 分号“;”为分隔符，“*”为通配符
        /// 配置文件 IgnoreURL="loginPage.aspx;*.js?*;*.css?*;"
        /// </summary>
        /// <returns>如果请求是属于忽略页面则返回true，否则返回false</returns>
        protected bool IsIgnorePages(String requestURL)
        {				
            // Both the list and the URL are lowercased before matching; entries are separated by
            // ';'.
            String ignoreList = ConfigurationSettings.AppSettings["__IgnoredUrl__"];	
            if (ignoreList == null || ignoreList.Equals(""))
                return false;
            else if (ignoreList.IndexOf(";")>=0)
            {				
                // A trailing ';' produces empty entries, which checkByRegex rejects, so they never
                // match.
                String[] IgnoreListArray = ignoreList.Split(new Char[]{';'});
                for (int i=0;i<IgnoreListArray.Length;i++)
                {
                    if ( checkByRegex(IgnoreListArray[i].Trim().ToLower(),requestURL.ToLower()))
                        return true;
                }
                // A list without any ';' goes to the single call below, which lowercases the entry
                // but does not trim it.
                return false;
            }
            else
                return this.checkByRegex(ignoreList.ToLower(),requestURL.ToLower());
        }

        /// <summary>
        /// 重写该方法，检测用户对目标应用系统的访问权限；
        /// 本示例仅仅简单提示如何检测，并没有实现具体的授权坚持
        /// 如果注册用户表示为IAMS用户，那么则首先在ctx里放置
        /// 本地用户ID，然后查询该应用对应的权限角色，如果有，则
        /// 证明用户已获得该应用授权；如果该用户是UIP或其他接口
        /// 用户，则你可以先将该用户标示为IAMS用户，然后实现
        /// 缺省的检查模式
        /// 用户获得访问权限，返回0
        /// 用户没有获得访问权限，反悔-1
        /// 函数执行出现错误，返回-100
        /// </summary>
        /// <param name="userID">gmcc的userID</param>
        /// <param name="systemID">应用标志符Application Sys ID </param>
        /// <returns> 0 </returns>
        protected virtual int CheckUserAppAccessRight(String userID, String systemID)
        {
            // The base version grants access to every user. OnBeginRequest reads 0 as granted, -1
            // as denied, -2 as a web service error and -100 as a data error; any other value is
            // treated as a configuration error.
            return 0;
        }

        /// <summary>
        /// 在本地生成个性化令牌Cookie，内容为加密后的用户ID与账号
        /// </summary>
        /// <param name="ctx"> HTTPContext </param>
        /// <param name="personalTokenName">Personal Token名称</param>
        /// <param name="userID">gmcc的userID</param>
        /// <param name="account">用户登录账号</param>
        protected void GeneratePersonalToken(HttpContext ctx, String personalTokenName, String userID, String account)
        {				
            // The plain text is userID|account, encrypted and then URL-encoded; readers reverse
            // this by URL-decoding before decrypting. A null userID or account would throw at
            // Trim.
            String sbasicPersonalToken =ctx.Server.UrlEncode(GetEncryptStr(userID.Trim()+"|"+account.Trim()));
            HttpCookie newBasicCookie;

            // No expiry is set, so the cookie lasts only for the browser session.
            if (ctx.Request.Cookies[personalTokenName] == null)
            {
                newBasicCookie = new HttpCookie(personalTokenName);
                newBasicCookie.Value = sbasicPersonalToken; 
                ctx.Response.Cookies.Add(newBasicCookie);
            }
            else
            {
                // An existing cookie is reused with its new value and sent via SetCookie,
                // replacing the browser's copy rather than adding a second one.
                newBasicCookie = ctx.Request.Cookies[personalTokenName];
                newBasicCookie.Value = sbasicPersonalToken;
                ctx.Response.SetCookie(newBasicCookie);					
            }
        }

        //重写该方法，根据应用系统提供的登录账号查询当前用户的合法ID
        protected virtual String GetUserIDByAccount(String account)
        {
            // An empty return is read by OnBeginRequest as no local user and produces outcome 3.
            return "";
        }	
		
        //重写该方法，根据应用系统提供的UserID查询当前用户的登录账号
        protected virtual String GetAccountByUserID(String userID)
        {
            // The AD branch stores this result as the account part of the personal token.
            return "";
        }

        //返回个性化基本令牌中的用户ID
        protected virtual String GetBasicUserID()
        {
            // Both configuration keys must be set, because the Trim calls below would throw on
            // null.
            String sysID = ConfigurationSettings.AppSettings["__SystemID__"];
            String companyCode = ConfigurationSettings.AppSettings["__CompanyCode__"];
            String personalTokenName = companyCode.Trim().ToUpper() + sysID.Trim() + "Token";
            String pelnotecUIPSystemID,UIPToken;
            UIPService uipService;
            AuthResult authRes = new AuthResult(); 

            //先去找UIP Cookie	
            if (HttpContext.Current.Request.Cookies["iPlanetDirectoryPro"] != null)
            {
                pelnotecUIPSystemID = ConfigurationSettings.AppSettings["__PELNOTECSystemID__"];
                uipService = new UIPService();
                UIPToken = HttpContext.Current.Server.UrlDecode(HttpContext.Current.Request.Cookies["iPlanetDirectoryPro"].Value.Trim());
		
                // Not wrapped in try, so a failing remote call propagates to the caller. A
                // negative reply falls through to the local cookies.
                authRes = uipService.ValidateToken(UIPToken, pelnotecUIPSystemID.Trim());	
                if (authRes.authResult == true)
                {
                    string account = authRes.account;
                    return this.GetUserIDByAccount(account);
                }
            }		
	
            //再去找本地Cookie	
            HttpCookie basicCookie = HttpContext.Current.Request.Cookies["__" + companyCode.Trim().ToUpper() + "IAMS-Passport__"];
            // Same order as OnBeginRequest, minus the AD cookie; the local passport takes
            // precedence over the personal token.
            if (basicCookie != null && basicCookie.Value.Trim() != "")
                return GetUserIDFromLocalToken();

            //个性化令牌
            if (HttpContext.Current.Request.Cookies != null 
                && HttpContext.Current.Request.Cookies[personalTokenName] != null
                && HttpContext.Current.Request.Cookies[personalTokenName].Value.ToString() != "")
            {
                String basicPersonalToken = HttpContext.Current.Request.Cookies[personalTokenName].Value.ToString().Trim();	
                String decryptString = GetDecryptStr(HttpContext.Current.Server.UrlDecode(basicPersonalToken));
                String[] decryptArray = decryptString.Split(new Char[]{'|'});
                // Returns null when no source yields a user.
                return decryptArray[0];
            }
            else return null;
        }

        //返回个性化基本令牌中的用户账号
        protected virtual String GetBasicUserAccount()
        {
            String sysID = ConfigurationSettings.AppSettings["__SystemID__"];
            String companyCode = ConfigurationSettings.AppSettings["__CompanyCode__"];
            // The token name is built the same way as in OnBeginRequest, so both read the same
            // cookie.
            String personalTokenName=companyCode.Trim().ToUpper()+sysID.Trim()+"Token";
            String pelnotecUIPSystemID,UIPToken;
            UIPService uipService;
            AuthResult authRes = new AuthResult(); 

            //先去找UIP Cookie	
            if (HttpContext.Current.Request.Cookies["iPlanetDirectoryPro"] != null)
            {
                pelnotecUIPSystemID = ConfigurationSettings.AppSettings["__PELNOTECSystemID__"];
                uipService = new UIPService();
                UIPToken = HttpContext.Current.Server.UrlDecode(HttpContext.Current.Request.Cookies["iPlanetDirectoryPro"].Value.Trim());
                authRes = uipService.ValidateToken(UIPToken, pelnotecUIPSystemID);				
                // A validated UIP token returns the account directly, with no local lookup.
                if (authRes.authResult == true)
                    return  authRes.account;				
            }

            //再去找本地Cookie		
            HttpCookie basicCookie = HttpContext.Current.Request.Cookies["__" + companyCode.Trim().ToUpper() + "IAMS-Passport__"];
            if(basicCookie!=null && basicCookie.Value.Trim() != "")
                return GetAccountFromLocalToken();

            //个性化令牌	
            if (HttpContext.Current.Request.Cookies != null 
                && HttpContext.Current.Request.Cookies[personalTokenName] != null
                && HttpContext.Current.Request.Cookies[personalTokenName].Value.ToString() != "")
            {
                String basicPersonalToken = HttpContext.Current.Request.Cookies[personalTokenName].Value.ToString().Trim();	
                String decryptString = GetDecryptStr(HttpContext.Current.Server.UrlDecode(basicPersonalToken));
                String[] decryptArray = decryptString.Split(new Char[]{'|'});
                // Index 1 exists only when the decrypted text contains '|'; OnBeginRequest checks
                // for it before letting a token-only request pass.
                return decryptArray[1];
            }
            else 
                return null;		
        }

        //返回基本令牌中的用户ID
        protected static String GetUserIDFromLocalToken()
        {
            String companyCode = ConfigurationSettings.AppSettings["__CompanyCode__"];

            //本地Cookie		
            HttpCookie basicCookie = HttpContext.Current.Request.Cookies["__" + companyCode.Trim().ToUpper() + "IAMS-Passport__"];
            // Null when the cookie is absent. Unlike OnBeginRequest, an empty value is still
            // decrypted here.
            if (basicCookie != null)
            {
                String decryptString = GetDecryptStr(HttpContext.Current.Server.UrlDecode(basicCookie.Value.Trim()));			
                String[] decryptArray = decryptString.Split(new Char[]{'|'});
                return decryptArray[0];
            }
            else return null;
        }

        //返回基本令牌中的用户账号
        protected static String GetAccountFromLocalToken()
        {
            String companyCode = ConfigurationSettings.AppSettings["__CompanyCode__"];

            //本地Cookie			
            HttpCookie basicCookie = HttpContext.Current.Request.Cookies["__" + companyCode.Trim().ToUpper() + "IAMS-Passport__"];
            if (basicCookie != null)
            {
                String decryptString = GetDecryptStr(HttpContext.Current.Server.UrlDecode(basicCookie.Value.Trim()));						
                String[] decryptArray = decryptString.Split(new Char[]{'|'});
                // Falls back to "" when the decrypted text has no second field.
                return decryptArray.Length > 1 ? decryptArray[1] : "";
            }
            else return null;
        }

        //加密
        public static String GetEncryptStr(String str)
        {
            String key = "CHANGEME";
            // GeneratePersonalToken encrypts through this method, and every reader of the token
            // cookies decrypts through GetDecryptStr, so both must use the same key.
            BrirolorEncrypt fe = new BrirolorEncrypt(key);
            return fe.encryptCode(str,key);
        }

        //解密
        public static String GetDecryptStr(String str)
        {
            String key = "CHANGEME";
            BrirolorEncrypt fe = new BrirolorEncrypt(key);
            // Returns whatever the decryption produces; callers split the result on '|' and index
            // it directly.
            return fe.decryptCode(str,key);
        }
    } // end class IAMSBasicModule
}
