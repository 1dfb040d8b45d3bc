using System;
using System.Web;
using System.Web.SessionState;
using System.Data.OleDb;

namespace GarviNix.SSO
{
	/// <summary>
	/// IAP 框架应用系统单点登录模块。
	/// </summary>
	public class SSOBasicModule: IHttpModule, IRequiresSessionState
	{

		#region SSO Configuration (配置参数)

		/// <summary>
		/// IAP SystemID
		/// </summary>
		private string IAPSystemID = "";

		/// <summary>
		/// PHP System ID
		/// </summary>
		private string SystemID = "";

		/// <summary>
		/// PELNOTEC Portal System ID
		/// </summary>
		private string PELNOTECSystemID = "";

		/// <summary>
		/// Company Code
		/// </summary>
		private string CompanyCode = "";

		/// <summary>
		/// IAP Login Page URL
		/// </summary>
		private string LoginPage = "";

		/// <summary>
		/// 无需进行单点登录验证的URL 
		/// </summary>
		private string IgnoreURL = "";

		/// <summary>
		/// Web Service Permission Password
		/// </summary>
		private string wsPassword = "";

		/// <summary>
		/// Web Service Permission Account
		/// </summary>
		private string wsAccount = "";

		/// <summary>
		/// if True use testPlatForm URLs
		/// </summary>
		private bool TestPlatform = false;

		/// <summary>
		/// 打开单点登录 App Cookie (打开后，用户可以短时间内免单点登录直接访问 URL，相当于一个有效期非常短的 Cookie）
		/// </summary>
		private bool EnableAppCookie = false;

		/// <summary>
		/// 当某些系统不存在或无权使用时，是否要求重定向到省公司 portal 。
		/// </summary>
		private bool RedirToPELNOTECPortal = false;

		#endregion

		#region Server Variables (服务器变量)

		/// <summary>
		/// current user request
		/// </summary>
		private string UserRequest = "";

		/// <summary>
		/// current user IP address
		/// </summary>
		private string ClientIP = "";

		/// <summary>
		/// SSO Module DebugLog file path
		/// </summary>
		private string SSODebugLogPath = "";

		/// <summary>
		/// GZEP Log file path
		/// </summary>
		private string GZEPLogPath = "";

		/// <summary>
		/// SSO 验证返回码  
		/// result code, value explain
		/// 1 , login access successfully.
		/// 2 , default (PHP do not need login)
		/// 3 , IAP login access successfully
		/// 4 , have jumped from other pages
		/// 5 , App Cookie is valid
		/// 0 , login failed 
		/// -1 , login exception
		/// -2 , PHP SSO config error
		/// -3 , Portal login exception (访问省公司 webservice 失败 或 省公司接口返回空的登录账号)
		/// -4 , Portal Cookie exception (省公司接口验证用户身份未通过)
		/// -5 , Current User Havenot permission to access current system.
		/// -100 , Exception
		/// </summary>
		private int SSOResult = 0;

		/// <summary>
		/// SSO 验证返回说明
		/// </summary>
		private string SSOMessage = "";

		/// <summary>
		/// current User ID
		/// </summary>
		private string UserID = "";

		/// <summary>
		/// current login ID
		/// </summary>
		private string LoginID = "";

		/// <summary>
		/// whether user has already been login into IAP
		/// </summary>
		private bool IamIAP = false;

		/// <summary>
		/// LogDir 创建IAP营业厅认证日志的路径
		/// </summary>
		private string IAPWebLogPath = "";

		/// <summary>
		/// Log 日志生成
		/// </summary>
		private Log log = new Log();

		#endregion 

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SSOBasicModule(){}

		/// <summary>
		/// This method is not implemented.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// Instantiate and wire up the event
		/// </summary>
		/// <param name="context">current HttpApplication's Context</param>
		public void Init(HttpApplication context)
		{
			// ASP.NET gives each pooled HttpApplication its own module instance, so the fields
			// below carry state from one request to the next and must be reset per request.
			context.BeginRequest += new EventHandler(this.OnBeginRequest);
		}

		#region IHttpModule 成员
		/// <summary>
		/// Main event handler
		/// </summary>
		/// <param name="o">HttpApplication</param>
		/// <param name="ea">EventArgs</param>
		public void OnBeginRequest(Object o, EventArgs ea)
		{
			//初始化参数
			HttpApplication app = (HttpApplication) o;
			HttpContext ctx = app.Context;
			DateTime startTime = DateTime.Now;

			//以下开始正式写代码：获得ClientIP CompanyCode SystemID
			//Main Routine	
			bool OKBefor = false;
			// Reset the result fields first, because the previous request on this instance left
			// its values here.
			SSOResult =0;
			SSOMessage = "";
			RedirToPELNOTECPortal = false;
			UserRequest = app.Context.Request.Url.ToString() ;
			ClientIP = HttpContext.Current.Request.UserHostAddress ;

			//step 0 判断配置是否正确
			if (SystemID.Length == 0 || IAPSystemID.Length == 0)
			{ 
				// Settings load only while SystemID or IAPSystemID is still empty, so a failed
				// load is retried on every request. Setting OKBefor skips the cookie checks, but
				// step 1 still runs and can replace -2 with 2 for ignored URLs.
				string ErrMsg = GetSSOConfigValue();
				if (ErrMsg.Length != 0) 
				{
					OKBefor = true; 
					SSOMessage = ErrMsg;
					SSOResult = -2; //PHP SSO config error
				}
				else
				{
					// Upper-cased to match SystemID, which GetSSOConfigValue also upper-cases, so
					// the equality checks in step 4 and CheckIAPCookie compare like with like.
					IAPSystemID = Functions.GetIAPSystemID(CompanyCode).ToUpper() ;
				}
			}

			//step 1 判断是否为需要跳过SSO验证  
			if (IsIgnorePages(UserRequest))
			{
				SSOResult = 2;  //PHP do not need login  
				OKBefor = true;
			}
				
			//step 2 判断是否有 EnableAppCookie ，且有，则执行验证后直接返回 true
			if (!OKBefor && EnableAppCookie && CheckAppCookie(ctx)) 
			{
				OKBefor = true;
				SSOResult = 5; //已经登录过的了，应当直接放行
			}

			//step 3 通过cookie，判断用户是否已经登录过
			//step 3.a 判断是GMCC的cookie
			if (!OKBefor && IsCookieExisted("iPlanetDirectoryPro", ctx)) //Check Portal Cookie
			{
				// The portal cookie wins over the IAP cookie. OKBefor is set whatever the outcome,
				// because CheckPELNOTECCookie writes SSOResult itself.
				CheckPELNOTECCookie(ctx);
				OKBefor = true;
			}
			//step 3.b 判断是IAP的cookie
			if (!OKBefor && IsCookieExisted(GetIAPCookieName(), ctx)) //Check IAP's Cookie
			{
				// An IAP cookie with an empty value leaves SSOResult at 0, which leads to the
				// login redirect.
				CheckIAPCookie(ctx);
				OKBefor = true;   
			}


			//step 4： 生成AppCookie or 不生成， 生成： 设置AppCookie 、 FlagCookie ，不生：进行 Debug
			if (SSOResult == 1 || SSOResult == 3)  //首次登陆成功，需要新设置 AppCookie\ FlagCookie
			{
				// Cookies are issued only after a fresh check (1 or 3); results 4 and 5 keep the
				// cookies already sent. The timestamp is DateTime.ToString in the current culture,
				// and the readers parse it back with Convert.ToDateTime.
				CreateAppCookie(UserID, LoginID, SystemID, DateTime.Now.ToString(), ctx);
				CreateFlagCookie(UserID, LoginID, SystemID, DateTime.Now.ToString(), ctx);
			}


			// 0 sends the user to log in, 1 to 5 let the request through, and every negative code
			// stops the request with a message or a portal redirect.
			switch (SSOResult)
			{
				case 0:
					//如果需要跳转到IAP的登录页面进行认证
					ctx.Response.Clear();
					// The systemID parameter is added only when this application is not IAP
					// itself.
					if (SystemID != IAPSystemID ) 
					{
						// The redirect is done in script on top.location so it replaces the whole
						// frameset. replace() also keeps the protected URL out of the browser
						// history.
						ctx.Response.Write("<script language=javascript>top.location.replace('" + LoginPage + "?systemID="+ SystemID.Trim() + "&userRequest="+ HttpUtility.UrlEncode(HttpContext.Current.Request.Url.ToString()) +"')</script>");
					}
					else
					{
						ctx.Response.Write("<script language=javascript>top.location.replace('" + LoginPage + "?userRequest="+ HttpUtility.UrlEncode(HttpContext.Current.Request.Url.ToString()) +"')</script>");
					}

					//停止处理多余的Response
					app.CompleteRequest();
					break;
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					//允许通过访问
					break;
				default:
					ctx.Response.Clear();
					// Set only by CheckPELNOTECCookie, for company code "GZ" when the portal
					// rejects the token.
					if (RedirToPELNOTECPortal)
					{
						//Deactivated and user has no right
						//必须使用此验证，否则该用户留在该页面，点击页面中的任何功能链接都是假登录的
						ctx.Response.Write("<script language=javascript>top.location='http://portal.operator.example';</script>");		
						app.CompleteRequest();
					}
					else
					{
						ctx.Response.Write("<p><font color='#FF0000'>单点登录模块提示：</font>" + SSOMessage + "</p>");
						app.CompleteRequest();
					}
					break;
			}
			// Applies to every response, including allowed ones, so browsers do not reuse a cached
			// page after the login state changes.
			ctx.Response.Expires = 0;

			// The elapsed time is measured from startTime, so this entry covers the whole SSO
			// check for the request.
			if (!this.SSODebugLogPath.Equals("")) this.log.WriteLog(this.SSODebugLogPath, SystemID + " | " + ClientIP + " | SSO Total Time | " + UserRequest, startTime);
		}

		#endregion 

		#region 验证 AppCookie  以及其他Cookie的判断
		/// <summary>
		/// 判断并检验是否存在系统 App Cookie ，并根据情况重新计算用户权限
		/// </summary>
		/// <param name="ctx">参考当前 HttpContext</param>
		/// <returns>True ：已经登录并且Cookie检验正确</returns>
		private bool CheckAppCookie(HttpContext ctx) 
		{
			//读取系统的Cookie 并且判断 AppCookie是否正确
			string appCookieName = GetAppCookieName();
			HttpCookie appCookie = ctx.Request.Cookies[appCookieName];
			if ((appCookie != null) && (appCookie.Value.ToString().Trim() !="")) 
			{
				string appCookieValues = appCookie.Value.ToString().Trim() ;
				// The cookie value was URL-encoded when written, so it is decoded before
				// decryption.
				string plainText = Functions.GetDecryptStr(HttpContext.Current.Server.UrlDecode(appCookieValues)).Trim();
				if (plainText.Length > 0) 
				{
					string[] userdata = plainText.Split("|".ToCharArray());	
					// Only the marker field is compared; the user, system and timestamp fields are
					// not read here.
					if (userdata[0].Trim() == "$IAPSSO_APP_Cookies$") 
					{
						//AppCookie正确
						return true;
					}
					else 
					{
						return false;
					}
				}
				else 
				{
					return false;
				}
			}
			else 
			{
				return false;
			}
		}

		/// <summary>
		/// 判断是否存在某个 Cookie 
		/// </summary>
		/// <param name="CookieName">Cookie的名称</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		/// <returns>是否存在 Cookie</returns>
		private bool IsCookieExisted(string CookieName, HttpContext ctx) 
		{
			//判断是否存在某个Cookie
			if (ctx.Request.Cookies[CookieName] != null) 
			{
				return true;
			}
			else 
			{
				return false;
			}
		}

		/// <summary>
		/// 获得IAP cookie的名称
		/// </summary>
		/// <returns>IAP cookie 名称</returns>
		private string GetIAPCookieName() 
		{
			// For example, CompanyCode "GZ" gives "__GZIAMS-Passport__".
			return "__" + CompanyCode.ToUpper() +"IAMS-Passport__";
		}

		/// <summary>
		/// 获得IAP cookie value值
		/// </summary>
		/// <param name="UserID">用户的GUID</param>
		/// <param name="LoginID">用户的登录帐号</param>
		/// <param name="Owner">此身份验证所有者（IAP/SSO）</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		private void GetIAPCookieValue(ref string UserID, ref string LoginID, ref string Owner, HttpContext ctx) 
		{

			//Get Decrypt IAP Cookie Value
			HttpCookie iapCookie = ctx.Request.Cookies[GetIAPCookieName()];
			
			if ((iapCookie != null ) && (iapCookie.Value.ToString().Trim() !="")) 
			{
				string decryptStr = iapCookie.Value.ToString().Trim() ;
				string plainText = Functions.GetDecryptStr(HttpContext.Current.Server.UrlDecode(decryptStr));
				// Field layout: 0 user GUID, 1 login, 3 owner. Field 2 is not read. Owner keeps
				// its incoming value when fewer than four fields are present.
				string[] values = plainText.Split("|".ToCharArray());	
				
				//处理分解结果
				UserID = values[0];
				LoginID = values.Length > 1 ? values[1] : "";
				if (values.Length > 3) Owner = values[3];
				
			}
			else 
			{
				UserID = "";
				LoginID = "";
				Owner = "";
			}
		}

		/// <summary>
		/// 获得系统的 App cookie 名
		/// </summary>
		/// <returns>系统 cookie 名</returns>
		private string GetAppCookieName() 
		{
			// For example, "GZ", "ABC" and the test platform give "GZ_ABC_IAPAppCookie(_test)".
			// The suffix keeps test and production cookies from overwriting each other.
			return CompanyCode + "_" + SystemID + "_IAPAppCookie" + (TestPlatform?"(_test)":"") ;   
		}

		/// <summary>
		/// AppCookie_value-SSO_Cookies$|userid|loginid|IAPsystemID|timestamp
		/// </summary>
		/// <param name="UserID">用户的GUID</param>
		/// <param name="LoginID">用户的登录帐号</param> 
		/// <param name="SystemID">用户登录的系统 ID</param>
		/// <param name="TimeStamp">时间戳</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		private void CreateAppCookie(string UserID, string LoginID, string SystemID, string TimeStamp, HttpContext ctx) 
		{
			//加密把IAPUUID与账号均加密存cookie
			//Check System SSO Cookie
			string plainText, encryptStr, cookieName;
			// Fields are joined with "|", so a value containing "|" would shift every later field
			// for the readers.
			plainText = "$IAPSSO_APP_Cookies$|" + UserID + "|" + LoginID + "|" + SystemID + "|" + TimeStamp;  //UserID|Account|SystemID|CreateTime
			encryptStr = ctx.Server.UrlEncode(Functions.GetEncryptStr(plainText));
			cookieName = GetAppCookieName();

			HttpCookie appCookie;
			// Domain is set in both branches so the cookie reaches every host under the shared
			// parent domain. An existing request cookie is reused, and SetCookie replaces it in
			// the response.
			if (ctx.Request.Cookies[cookieName] == null) 
			{
				appCookie = new HttpCookie(cookieName);
				appCookie.Domain = "operator.example";
				appCookie.Value = encryptStr;
				ctx.Response.Cookies.Add(appCookie);
			}
			else 
			{
				appCookie = ctx.Request.Cookies[cookieName];
				appCookie.Domain = "operator.example";
				appCookie.Value = encryptStr;
				ctx.Response.SetCookie(appCookie);
			}
		}

		/// <summary>
		/// 获得系统的 AppCookie 值
		/// </summary>
		/// <param name="UserID">用户的GUID</param>
		/// <param name="LoginID">用户的登录帐号</param> 
		/// <param name="SystemID">用户登录的系统 ID</param>
		/// <param name="TimeStamp">时间戳</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		protected void GetAppCookieValue(ref string UserID, ref string LoginID, ref string SystemID, ref DateTime TimeStamp, HttpContext ctx) 
		{

			//Get Decrypt App Cookie Value
			HttpCookie appCookie = ctx.Request.Cookies[GetAppCookieName()];
			// Defaults returned when the cookie is missing, empty or lacks the marker: empty
			// strings and the current time.
			UserID = ""; LoginID = ""; SystemID = "";
			TimeStamp = DateTime.Now ;
			
			if ((appCookie != null ) && (appCookie.Value.ToString().Trim() !="")) 
			{
				string appCookieValues = appCookie.Value.ToString().Trim() ;
				string plainText = Functions.GetDecryptStr(ctx.Server.UrlDecode(appCookieValues));
				string[] values = plainText.Split("|".ToCharArray());	
					
				//处理分解结果
				string cookiesHead = values[0].Trim() ;
				if (cookiesHead == "$IAPSSO_APP_Cookies$") 
				{
					UserID = values[1];
					LoginID = values[2];
					SystemID = values[3];
					// Needs five fields and a timestamp that parses in the current culture.
					TimeStamp = Convert.ToDateTime(values[4]);
				}
			}
		}


		/// <summary>
		/// 获得Flag Cookie 的名称
		/// </summary>
		/// <returns>Flag Cookie名</returns>
		private string GetFlagCookieName() 
		{
			// The name has no SystemID, so every system of the same company shares one flag
			// cookie.
			return CompanyCode + "_IAP_FlagCookie" + (TestPlatform?"(_test)":"") ;
		}

		/// <summary>
		/// 生成Flag Cookie 信息 FlagCookie value：IAPSSO_Flag_Cookies$|userid|loginid|IAPsystemID|timestamp 
		/// </summary>
		/// <param name="UserID">用户的GUID</param>
		/// <param name="LoginID">用户的登录帐号</param> 
		/// <param name="SystemID">用户登录的系统 ID</param>
		/// <param name="TimeStamp">时间戳</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		private void CreateFlagCookie(string UserID, string LoginID, string SystemID, string TimeStamp, HttpContext ctx) 
		{
			//记录二次登录
			string plainText, encryptStr, cookieName;
			// Same five-field layout as the App cookie, with its own marker.
			plainText = "$IAPSSO_Flag_Cookies$|" + UserID + "|" + LoginID + "|" + SystemID + "|" + TimeStamp;  
			encryptStr = ctx.Server.UrlEncode(Functions.GetEncryptStr(plainText));
			cookieName = GetFlagCookieName();

			HttpCookie iapSSOCookie;
			if (ctx.Request.Cookies[cookieName] == null) 
			{
				iapSSOCookie = new HttpCookie(cookieName);
				iapSSOCookie.Domain = "operator.example";
				iapSSOCookie.Value = encryptStr;
				ctx.Response.Cookies.Add(iapSSOCookie);
			}
			else 
			{
				iapSSOCookie = ctx.Request.Cookies[cookieName];
				iapSSOCookie.Domain = "operator.example";
				iapSSOCookie.Value = encryptStr;
				ctx.Response.SetCookie(iapSSOCookie);
			}
		}

		/// <summary>
		/// 获得系统的 Flag Cookie 的值
		/// </summary>
		/// <param name="UserID">用户的GUID</param>
		/// <param name="LoginID">用户的登录帐号</param> 
		/// <param name="SystemID">用户登录的系统 ID</param>
		/// <param name="TimeStamp">时间戳</param>
		/// <param name="ctx">参考当前 HttpContext</param>
		protected void GetFlagCookieValue(ref string UserID, ref string LoginID, ref string SystemID, ref DateTime TimeStamp, HttpContext ctx) 
		{
			HttpCookie flagCookie = ctx.Request.Cookies[GetFlagCookieName()];
			UserID = ""; LoginID = ""; SystemID="";
			TimeStamp = DateTime.Now ;
			
			if ((flagCookie != null ) && (flagCookie.Value.ToString().Trim() !="")) 
			{
				string appCookieValues = flagCookie.Value.ToString().Trim() ;
				string plainText = Functions.GetDecryptStr(ctx.Server.UrlDecode(appCookieValues));
				string[] values = plainText.Split("|".ToCharArray());	
					
				//处理分解结果
				string cookiesHead = values[0].Trim() ;
				if (cookiesHead == "$IAPSSO_Flag_Cookies$") 
				{
					UserID = values[1];
					LoginID = values[2];
					SystemID = values[3];
					TimeStamp = Convert.ToDateTime(values[4]);
				}
			}
		}
		#endregion 

		#region  检查 cookie 并调用省公司的验证接口
		#region 忽略的判断规则
		/*判断设置IgnoreURL的规则
		 * 单规则（这里指的是一套规则，有时是一个字符串）语法见以下规则定义1/2/3，建议正则表达式的写规则使用"@"开头的模式写，可以区分多个单规则
		 * 如IgnoreURL里面设置：@file.aspx; title*.jpg; *.htm?xx=*&yy=*; *.data;  *.data?*; *.upf? 则表示忽略这三个规则访问的资源
		 * 以下是设置规则语法分析：
		 * 1规则定义：固定URL地址（可以只填写相对地址）这里的固定URL地址是该路径下的物理文件存在不变的话那么浏览器的地址栏访问的某物理地址都不需要进行SSO验证了
		 * 例如： /test/file.aspx 仅从以 /test 开始所访问的 file.aspx进行忽略SSO验证
		 * 
		 * 2规则定义：*.后缀名，即已该后缀名结尾的文件不需要进行SSO验证操作
		 * 如： *.htm 即是以 .htm为结尾的文件则不要进行SSO验证
		 * 
		 * 3规则定义：文件名+*  即以该文件名+通配符结尾的文件不需要进行SSO验证
		 * 如： title*  即文件名以title开头的文件，如title.htm/title2.htm/title3.htm/title.data/title.aspx 均不需要进行SSO验证操作
		 * 
		 * 4建议用另外一种方式：用正则表达式的写规则，这种规则是判断整个字符串是否符合规则的。
		 * 用"@"开头的规则都按照正则表达式的方式解析，正则表达式的不区分大小写的 
		 * 
		 * 用这个方式的关联关系是""或"当前应用上下文"的URL，如IIS所部署虚拟目录是/test ，整个URL的内容定位到/test，后面设置的不进行SSO验证的URL就是@/test/test.htm这样即可
		 * "@"+"/test.htm"匹配的URL是  /test.htm   /test.htm?aa=bb
		 * "@"+"/test/test.htm"匹配的URL是  /test/test.htm   /test/test.htm?aa=bb
		 * "@"+"/upf/main*.htm"匹配的URL是   /upf/main.htm  /upf/mainssss.htm 
		 * "@"+"/upf/(mainmenu.htm)|(dmain.htm)"匹配的URL是   /upf/mainmenu.htm和 /upf/dmain.htm两种情况
		 * 
		 * 
		 * 特别强调：用正则表达式进行判断的格式是@+匹配字符串，多个验证规则通过分号";"来隔开，而不用正则表达式的验证规则是适应SSO原来的定义的
		 * 如：
		 * 
		 * "@"+"/upf/main*.htm;@/upf/a*.htm" 是符合正则表达式语法规则，判断请求的URL:  /test.htm;/test/test.htm;/upf/main.htm;/upf/error.htm
		 * */
		#endregion

		/// <summary>
		/// 判断并检验是省公司 SSO 接口
		/// </summary>
		/// <param name="ctx">参考当前 HttpContext</param>
		private void CheckPELNOTECCookie(HttpContext ctx) 
		{
			UIPService uip = new UIPService();   
			uip.Url = Functions.GetPELNOTECWebServiceURL();
				
			// To Check PELNOTEC Cookie is effictive
			string PELNOTECCookieValue = ctx.Server.UrlDecode(ctx.Request.Cookies["iPlanetDirectoryPro"].Value.Trim());
			// If the call throws, the catch forces authResult to false, so the rejection branch
			// below runs.
			AuthResult authResult = new AuthResult();
				
			// To Validate Web Service
			try 
			{
				//determine sso-portal performance
				DateTime startTime = DateTime.Now;

				//validate token
				authResult = uip.ValidateToken(PELNOTECCookieValue, PELNOTECSystemID);

				//writer log
				if(!this.SSODebugLogPath.Equals("")) this.log.WriteLog(this.SSODebugLogPath, SystemID + " | " + ClientIP + " | uip.ValidateToken | " + UserRequest, startTime);

			}
			catch (Exception ex) 
			{
				//定义验证没有通过
				authResult.authResult = false;

				//获得错误返回信息
				this.SSOResult = -3 ;
				// The wording depends on company code and config. Only the configured-URL variant
				// appends the current request URL.
				if (this.CompanyCode == "GZ")
				{
					this.SSOMessage = "<p>对不起，网络出现异常，连接到省公司Portal进行身份验证失败，请重新<a href=\"http://portal.operator.example\">登录</a>尝试！</p><p><font color='#FF0000'>附加出错信息：</font>" + ex.Message + "</p>";
				}
				else if (Functions.GetConfigValue("__PortalExceptionRedirect__") != "" && Functions.GetConfigValue("__PortalExceptionRedirect__").ToLower() == "true")
				{
					//按配置的地址提示用户重新登录
					if (Functions.GetConfigValue("__PortalExceptionRedirectURL__") != "")
					{
						// The configured URL is lower-cased and the HTML-attribute-encoded request
						// URL is appended to it as-is.
						this.SSOMessage = "<p>对不起，网络出现异常，连接到省公司Portal进行身份验证失败，请重新<a href=\"" + Functions.GetConfigValue("__PortalExceptionRedirectURL__").ToLower() + HttpUtility.HtmlAttributeEncode(UserRequest) + "\">登录</a>尝试！</p><p><font color='#FF0000'>附加出错信息：</font>" + ex.Message + "</p>";
					}
					else
					{
						this.SSOMessage = "<p>对不起，网络出现异常，连接到省公司Portal进行身份验证失败，请重新<a href=\"http://portal.operator.example\">登录</a>尝试！</p><p><font color='#FF0000'>附加出错信息：</font>" + ex.Message + "</p>";
					}
				}
				else
				{
					this.SSOMessage = "调用省公司接口（ValidateToken）验证用户身份出错！请检查网络连接或稍后重试！附加信息："+ ex.Message ;

					if (IAPWebLogPath.Length>0) log.WriteLog(IAPWebLogPath, this.SSOMessage);
				}
			}
			
			if (authResult.authResult == true) 
			{			
				//判断是否账户等信息获取错误（有时会获得空的信息）
				string PortalAccount = (authResult.account ?? "").Trim().ToLower();
				LoginID = PortalAccount;

				//有时会获得空的信息
				if (PortalAccount == "")
				{
					this.SSOResult = -3;
					this.SSOMessage = "数据错误，省公司接口返回空的登录账号，请稍后再试 ！";

					//插入log 数据
					if (IAPWebLogPath.Length>0) 
					{
						//插入特殊情况log
						log.WriteLog(IAPWebLogPath, this.SSOMessage);
					}
				}
				else
				{
					//注意，返回的登录账号可能异常过长，记录下来以便检查
					if (LoginID.Length>25) 
					{
						//插入特殊情况log
						if(IAPWebLogPath.Length>0) log.WriteLog(IAPWebLogPath, "注意，省公司接口解密后，返回loginid过长：" + this.LoginID);
					}
				
					string userIDImport = "";	
					string loginIDImport = "";
					string systemIDImport = "";
					DateTime loginTimeImport = DateTime.Now ;
					bool ReCalculate = false;
					string UserGUID = "";
				
					GetFlagCookieValue(ref userIDImport, ref loginIDImport, ref systemIDImport ,ref loginTimeImport, ctx);
					// A flag cookie is reused only when it belongs to the same portal account;
					// otherwise rights are recalculated.
					if ((loginIDImport == "") || (loginIDImport != PortalAccount ))
					{
						//如果 SSO Flag Cookie无效则需要重新计算用户权限
						ReCalculate = true;
					}
					else 
					{
						ReCalculate = false;
						UserGUID = userIDImport; //可以直接从 SSO flag cookie 获得
					}
				
					// To Check Application Access Right
					if (!ReCalculate && IsCookieExisted(GetAppCookieName(), ctx)) 
					{
						//直接跳过
						SSOResult = 4;
					}
					else 
					{
						//判断应用系统权限
						CheckAPPAccessRight(PortalAccount, ReCalculate);
					}
				}
			}
			else 
			{
				// Also reached after the catch above. The catch's message is kept, because
				// SSOMessage is then non-empty.
				this.SSOResult = -4;
				if (this.SSOMessage.Length==0) 
				{
					//GZ 的系统验证失败时直接跳转到省公司 portal
					if (this.CompanyCode == "GZ")
					{
						// No message is set, so OnBeginRequest takes the portal-redirect path
						// instead of printing an error.
						this.RedirToPELNOTECPortal = true;

						//IAP Log
						if (this.GZEPLogPath.Length > 0) log.WriteLog(GZEPLogPath, "连接到省公司Portal进行身份验证失败，省公司返回信息：" + authResult.authMsg);
						
					}
					else
					{
						//返回信息
						this.SSOMessage = "连接到省公司Portal进行身份验证失败，省公司返回信息：" + authResult.authMsg;

						//IAP Log
						if (this.IAPWebLogPath.Length > 0) log.WriteLog(IAPWebLogPath, this.SSOMessage);
					}
				}
				return;
			}
		}

		/// <summary>
		/// 判断并检验 IAP cookie
		/// </summary>
		/// <param name="ctx">参考当前 HttpContext</param>
		private void CheckIAPCookie(HttpContext ctx) 
		{
			HttpCookie iapCookie = ctx.Request.Cookies[GetIAPCookieName()];
			if (iapCookie != null && iapCookie.Value.Trim()!="") 
			{  
				string UserGUID = "";
				string LoginID = "";
				string Owner = "";
				string userIDImport = "";	
				string loginIDImport = "";
				string systemIDImport = "";			
				DateTime loginTimeImport = DateTime.Now ;
				bool ReCalculate = false;
				
				// To Read IAP Cookie
				GetIAPCookieValue(ref UserGUID, ref LoginID, ref Owner, ctx); 
				// The locals shadow the fields, so the cookie values are copied to the instance
				// explicitly.
				this.LoginID = LoginID;
				this.UserID = UserGUID;
				// Recalculation is forced only when no flag cookie login exists and the IAP cookie
				// owner is not "IAP".
				GetFlagCookieValue(ref userIDImport, ref loginIDImport, ref systemIDImport ,ref loginTimeImport, ctx);
				//intelligent demarcation
				if (loginIDImport.Trim()=="" && Owner.Trim().ToUpper()!="IAP") ReCalculate = true;
			
				// To Check Application Access Right
				if (SystemID == IAPSystemID) 
				{
					//为IAP系统
					SSOResult = 3;
					// IAP itself needs no ACL check; result 3 also issues the App and Flag
					// cookies.
					return;
				}
				else 
				{
					if (IsCookieExisted(GetAppCookieName(), ctx)) 
					{
						//直接跳过
						SSOResult = 4;
						return;
					}
					else 
					{
						//重新看IAS权限吧
						CheckAPPAccessRight(LoginID, ReCalculate);
						return;  
					}
				}
			}
		}
		#endregion


		#region 检查 cookie 并调用省公司的验证接口
		/// <summary>
		/// 判断并检验是否应该继续往下判断用户权限
		/// </summary>
		/// <param name="LoginID"></param>
		/// <param name="ReCalculate"></param>
		private void CheckAPPAccessRight(string LoginID, bool ReCalculate) 
		{
			//Check APP Access Right
			ACL acl = new ACL();	
			// The ACL endpoint is resolved on every call; this method makes one web service call
			// per invocation.
			acl.Url = Functions.GetIAPWebServiceURL("acl.asmx") ;

			//determine sso-acl performance
			DateTime startTime = DateTime.Now;

			//check right
			CheckResult checkRight = acl.CheckUserAccessRight3(SystemID, wsAccount , wsPassword, LoginID.Trim(), SystemID, ReCalculate);

			//writer log
			if(!this.SSODebugLogPath.Equals("")) this.log.WriteLog(this.SSODebugLogPath, SystemID + " | " + ClientIP + " | this.CheckUserAppAccessRight3(" + (ReCalculate==true?"true":"false") + ") | " + UserRequest, startTime);

			// returnMessage carries the user GUID on success and the error text on failure.
			if(checkRight.returnValue) 
			{
				SSOResult = 1;
				UserID = checkRight.returnMessage;
			}
			else 
			{
				SSOResult = -5;
				SSOMessage = checkRight.returnMessage;

				if (IAPWebLogPath.Length > 0) log.WriteLog(IAPWebLogPath, SSOMessage);
			}
		}
		#endregion


		#region  sso 不验证的URL
		/// <summary>
		/// 通过正则表达式的验证
		/// </summary>
		/// <param name="ignoreStr"></param>
		/// <param name="requestURL"></param>
		/// <returns></returns>
		private bool checkByRegex(string ignoreStr, string requestURL)
		{ 
			//变成正则表达式
			if( ignoreStr.StartsWith("@")) //写规则走正则表达式
			{
				//去掉前缀
				ignoreStr = ignoreStr.Substring(1); 

				//判断是否正则表达式
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(ignoreStr, System.Text.RegularExpressions.RegexOptions.IgnoreCase); 
				System.Text.RegularExpressions.Match match = regex.Match(requestURL); 
				// The match must start before "?", so text in the query string alone cannot
				// satisfy a rule. For example, "*.htm" against "/a.aspx?x=.htm" is rejected.
				if(match.Success && (requestURL.IndexOf("?") < 0 || match.Index < requestURL.IndexOf("?"))) return true;
				else return false;
			}
			else if( (ignoreStr != null) && (ignoreStr!=""))
			{
				/* 通配符转正则表达式
				 * "*"--> "(\w)*"
				 * "&"--> "[&]{1}"
				 * "+"--> "(\w)+"
				 * "."--> "[.]{1}"
				 * "?"--> "[?]{1}"
				 * */
				ignoreStr = ignoreStr.Replace("*","(\\w)*");
				// No replacement output contains a character replaced after it, so earlier
				// substitutions are never rewritten. Other regex characters pass through
				// unescaped, and the pattern is not anchored.
				ignoreStr = ignoreStr.Replace("&","[&]{1}");
				ignoreStr = ignoreStr.Replace("+","(\\w)+");
				ignoreStr = ignoreStr.Replace(".","[.]{1}");
				ignoreStr = ignoreStr.Replace("?","[?]{1}");
				//判断是否正则表达式
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(ignoreStr, System.Text.RegularExpressions.RegexOptions.IgnoreCase); 
				System.Text.RegularExpressions.Match match = regex.Match(requestURL); 
				if(match.Success && (requestURL.IndexOf("?") < 0 || match.Index < requestURL.IndexOf("?"))) return true;
				else return false;
			}
			else {return false;}
		}
		/// <summary>
		/// 判断是否需要跳转到登录页面或通过SSO验证，如果已经登录，并且不是登录页面，则重定向到主系统界面
		/// </summary>
		/// <param name="requestURL">系统请求的URL地址</param>
		/// <returns>是否需要跳转页面</returns>
		private bool IsIgnorePages(string requestURL)
		{
			//ignoreURL string
			string ignoreURL = IgnoreURL;
			// With no rules configured, no URL skips SSO.
			if( (ignoreURL==null) || (ignoreURL.Equals("")) ) return false;  
			else
			{
				//处理规则
				if (ignoreURL.IndexOf(";")>=0) 
				{
					string[] ignoreURLs = ignoreURL.Split(";".ToCharArray());
					for (int i=0; i < ignoreURLs.Length; i++)
					{
						// Rule and URL are both lower-cased. An empty entry, such as after a
						// trailing ";", never matches.
						if( checkByRegex(ignoreURLs[i].Trim().ToLower(),requestURL.ToLower() ) ) return true;
					}
					return false;
				}
				else 
				{
					// A single rule is not trimmed, unlike split entries.
					return checkByRegex(ignoreURL.ToLower(),requestURL.ToLower());
				}
			}			
		}
		#endregion 

		/// <summary>
		/// 获得 SSO 相关配置信息
		/// </summary>
		/// <returns>config错误信息</returns>
		private string GetSSOConfigValue()
		{
			// Errors are collected rather than returned early, so one message lists every missing
			// required key.
			string str = "";
			string result = "";

			//获得系统英文缩写
			str = Functions.GetConfigValue("__SystemID__");
			if (str.Length == 0) 
			{
				result = "__SystemID__ 没配置，";
			}
			else
			{
				// SystemID and CompanyCode are upper-cased here; the cookie names and IAP
				// comparisons depend on this form.
				SystemID = str.ToUpper();
			}
				
			//获取公司代码
			str = Functions.GetConfigValue("__CompanyCode__");
			if (str.Length == 0) 
			{
				result += "__CompanyCode__ 没配置，";
			}
			else
			{
				CompanyCode = str.ToUpper();
			}
				
			//GMCC系统的ID
			str = Functions.GetConfigValue("__PELNOTECSystemID__");
			if (str.Length == 0) 
			{
				result += "__PELNOTECSystemID__ 没配置，";
			}
			else
			{
				PELNOTECSystemID = str;
			}
				
			//IAP的登录页面URL
			str = Functions.GetConfigValue("__LoginPage__");
			if (str.Length == 0) 
			{
				result += "__LoginPage__ 没配置，";
			}
			else
			{
				// The login page is lower-cased before use in the redirect script.
				LoginPage = str.ToLower();
			}

			//读取Web Service测试IDC还是正试IDC
			str = Functions.GetConfigValue("__WebServiceTest__");
			if (str.Length == 0) 
			{
				result += "__WebServiceTest__ 没配置，";
			}
			else 
			{
				str = str.Trim().ToLower();
				if (str != "true" && str !="false" ) 
				{
					result +="__WebServiceTest__ 的值应为 true/false ，";
				}
				else 
				{
					TestPlatform = str=="true"?true:false;
				}
			}
			
			//扩展 2014/1/3 (SSODebugLogPath) ，1. 获得 SSO 模块写入根目录的路径
            SSODebugLogPath = Functions.GetConfigValue("__SSODebugLogPath__");
			// Log concatenates path and file name directly, so the log paths must end with a
			// backslash.
			if (this.SSODebugLogPath.Length > 0)
			{
				//保证 path 以 \ 结尾
				if (!this.SSODebugLogPath.EndsWith("\\")) SSODebugLogPath = SSODebugLogPath + "\\";
			}

			//获得 GZEPLogPath 日志的写入的根目录路径
			GZEPLogPath = Functions.GetConfigValue("LogFilePath");
			if (GZEPLogPath.Length > 0)
			{
				//保证 path 以 \ 结尾
				if (!GZEPLogPath.EndsWith("\\")) GZEPLogPath = GZEPLogPath + "\\";
			}

			//是否打开应用单点登录
			str = Functions.GetConfigValue("__EnableAppCookie__");
			// Optional keys: when missing, features stay off instead of producing an error. Only
			// malformed values are reported.
			if (str.Length == 0) 
			{
				EnableAppCookie = false;
			}
			else 
			{
				str = str.Trim().ToLower();
				if (str != "true" && str !="false" ) 
				{
					result +="__EnableAppCookie__ 的值应为 true/false ，";
				}
				else 
				{
					EnableAppCookie = str=="true"?true:false;
				}
			}
			
			//判断是不是CCIAP的页面（通过CCIAP门户登录标志）
			str = Functions.GetConfigValue("__IamIAPFlag__");
			if (str.Length == 0) 
			{
				IamIAP = false;			
			}
			else 
			{
				str = str.Trim().ToLower();
				if (str != "true" && str !="false" ) 
				{
					if ((str.Trim()!="")) result += "如果你设置了__IamIAPFlag__，它的值应为 true/false ，";
				}
				else 
				{
					IamIAP = str=="true"?true:false;
				}
			}

			//扩展 2014/1/3(IAPWebLogPath) ，获得调用省公司接口问题和用户权限问题的日志路径
			IAPWebLogPath = Functions.GetConfigValue("_logDir_");
			if (this.IAPWebLogPath.Length > 0)
			{
				//保证 path 以 \ 结尾
				if (!this.IAPWebLogPath.EndsWith("\\")) IAPWebLogPath = IAPWebLogPath + "\\";
			}

			//获得无需进行 SSO 验证的页面
			IgnoreURL = Functions.GetConfigValue("__IgnoredUrl__");
			// Passed unchanged to the ACL and user lookup services; an empty value is not reported
			// here.
			wsAccount = Functions.GetConfigValue("__SysAccount__");
			wsPassword = Functions.GetConfigValue("__SysPassword__");

			//返回结果
			result=result.Trim();
			// For example, "__SystemID__ 没配置，__LoginPage__ 没配置，" ends with "。" and gets the
			// Web.config prefix.
			if (result.Length>0)
			{
				if (result.EndsWith("，") || result.EndsWith(","))
				{
					result = result.Substring(0, result.Length-1) + "。";
				}
				result = "请检查 Web.config 文件中与单点登录相关项：" + result;
			}

			//返回信息
			return result;
		}

		/// <summary>
		/// Get Current User ID
		/// </summary>
		/// <param name="UserID"></param>
		/// <param name="LoginID"></param>
		private void GetUserInfo(ref string UserID ,ref string LoginID) 
		{
			string Owner="" ;
			DateTime loginTimeImport= DateTime.Now;
			// A config error is returned in UserID with the "ERROR：" prefix. Because UserID is
			// then non-empty, every lookup below is skipped.
			string ErrMsg = GetSSOConfigValue(); 
			if (ErrMsg.Length != 0) UserID = "ERROR：" + ErrMsg;

			//Try App Cookie
			if (UserID.Length == 0 && this.EnableAppCookie)
			{
				// Sources are tried in order: App cookie, then portal token, then IAP cookie, each
				// only while UserID is empty. Owner receives the App cookie's system field here.
				GetAppCookieValue(ref UserID, ref LoginID, ref Owner ,ref loginTimeImport, HttpContext.Current);
			}

			//Try PELNOTEC Cookie
			if (UserID.Length == 0 && IsCookieExisted("iPlanetDirectoryPro", HttpContext.Current)) 
			{				
				//Should check PELNOTECCookie again
				string PELNOTECCookieValue = HttpContext.Current.Server.UrlDecode(HttpContext.Current.Request.Cookies["iPlanetDirectoryPro"].Value.Trim());
				AuthResult authResult = new AuthResult();
				try 
				{
					UIPService uip = new UIPService();
					uip.Url = Functions.GetPELNOTECWebServiceURL();
					authResult = uip.ValidateToken(PELNOTECCookieValue, PELNOTECSystemID);
				}
				catch (Exception ex) 
				{
					authResult.authResult = false;
					UserID = "ERROR：调用省公司接口（ValidateToken）验证用户身份出错！请检查网络连接或稍后重试！附加信息：" + ex.Message;
				}
				
				// Unlike CheckPELNOTECCookie, the account is not lower-cased before the user
				// lookup.
				if (authResult.authResult == true) 
				{
					LoginID = authResult.account ?? "";
					if (LoginID.Trim() == "")
					{
						UserID = "ERROR：数据错误，省公司接口返回空的登录账号，请稍后再试 ！";
					}
					else 
					{
						// This calls a web service on every call, even when a flag cookie exists.
						UserID = Functions.GetUserIDByLoginID(SystemID , wsAccount , wsPassword , LoginID);
					}
				}
				else 
				{
					UserID = "ERROR：cookie 中用户数据未能通过省公司身份验证 ！";
				}

			}

			//Try IAP Cookie
			if (UserID.Length == 0 && IsCookieExisted(GetIAPCookieName(), HttpContext.Current)) 
			{
				GetIAPCookieValue(ref UserID, ref LoginID, ref Owner, HttpContext.Current);
			}
		}

		#region 获取用户信息
		/// <summary>
		/// Each call repeats the full lookup, including a possible portal web service call.
		/// </summary>
		protected virtual string GetBasicUserID() 
		{
			string UserID="" ,LoginID="";
			GetUserInfo(ref UserID ,ref LoginID);
			return UserID;
		}
		/// <summary>
		/// Same full lookup as GetBasicUserID; only the login part is returned.
		/// </summary>
		protected virtual string GetBasicLoginID() 
		{
			string UserID="" ,LoginID="";
			GetUserInfo(ref UserID, ref LoginID);
			return LoginID;
		}
		#endregion

	}
}
