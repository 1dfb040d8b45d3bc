using System;
using System.IO;
using Xunit;
using static GarviNix.SSO.Tests.HostFixture;

namespace GarviNix.SSO.Tests
{
	/// <summary>The IAP module (GMCCIAMSModule) as site/iap registers it, and its GetUserID/GetUserAccount.</summary>
	[Collection("host")]
	public class IapModuleTests
	{
		private const string AppCookie = "FS_DEMOIAP_IAPAppCookie";
		private const string FlagCookie = "FS_IAP_FlagCookie";
		private const string Passport = "__FSIAMS-Passport__";
		private readonly HostFixture host;

		public IapModuleTests(HostFixture host) { this.host = host; }

		[Fact]
		public void MissingConfigKeysAreNamed()
		{
			string body = Body(host.Get("/iapnoconfig/Default.aspx"));
			// Every missing key is listed in this order. __CompanyCode__ is not required on the
			// IAP site.
			Assert.Contains("单点登录模块提示：</font>请检查 Web.config 文件中与单点登录相关项：__SystemID__ 没配置，__PELNOTECSystemID__ 没配置，__LoginPage__ 没配置，__WebServiceTest__ 没配置。", body);
			Assert.DoesNotContain("__CompanyCode__", body);
		}

		[Fact]
		public void IgnoredUrlsPassWithoutSignIn()
		{
			// wildcard rule *.aspx?public=* and regular expression rule @/iap/default\.aspx\?open$
			Assert.Equal("UserID=;Account=;", Body(host.Get("/iap/Default.aspx?public=1")).Trim());
			// The regular expression ends in $, so "?open" matches and "?opened" on the next line
			// does not.
			Assert.Equal("UserID=;Account=;", Body(host.Get("/iap/Default.aspx?open")).Trim());
			Assert.Contains("top.location.replace", Body(host.Get("/iap/Default.aspx?opened")));
			// a rule matched only in the query string does not make the page public
			Assert.Contains("top.location.replace", Body(host.Get("/iap/Default.aspx?next=default.aspx?public=1")));
		}

		[Fact]
		public void NoCookieGetsTheLoginScript()
		{
			Assert.Equal("<script language=javascript>top.location.replace('http://iap.operator.example/login.aspx?systemID=DEMOIAP&userRequest="
				+ "http%3a%2f%2f127.0.0.1%3a8080%2fiap%2fDefault.aspx')</script>", Body(host.Get("/iap/Default.aspx")));
		}

		[Fact]
		public void PortalTokenOfAnAllowedUserIsServedAndGetsAppAndFlagCookies()
		{
			var response = host.Get("/iap/Default.aspx", "iPlanetDirectoryPro=TOKEN-ZHANGSAN");
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(response).Trim());
			// App and Flag cookies decrypt to head|UserID|Account|SystemID|time. StartsWith is
			// used because the time varies.
			Assert.StartsWith("$IAPSSO_APP_Cookies$|U1001|zhangsan|DEMOIAP|", Functions.GetDecryptStr(System.Web.HttpUtility.UrlDecode(SetCookie(response, AppCookie))));
			Assert.StartsWith("$IAPSSO_Flag_Cookies$|U1001|zhangsan|DEMOIAP|", Functions.GetDecryptStr(System.Web.HttpUtility.UrlDecode(SetCookie(response, FlagCookie))));
		}

		[Fact]
		public void PortalTokenWithoutTheRightOrRefusedGetsTheReason()
		{
			// The ACL returnMessage is shown unchanged inside the notice.
			Assert.Equal("<p><font color='#FF0000'>单点登录模块提示：</font>user lisi may not use system DEMOIAP</p>",
				Body(host.Get("/iap/Default.aspx", "iPlanetDirectoryPro=TOKEN-LISI")));
			var refused = host.Get("/iap/Default.aspx", "iPlanetDirectoryPro=TOKEN-NOBODY");
			Assert.Equal("<p><font color='#FF0000'>单点登录模块提示：</font>连接到省公司Portal进行身份验证失败，省公司返回信息：token not valid or expired: TOKEN-NOBODY</p>",
				Body(refused));
			Assert.Null(SetCookie(refused, AppCookie));
			// portal unreachable, __PortalExceptionRedirect__ on: the request URL stays inside the link's href
			Assert.Contains("goto=http://127.0.0.1:8080/iapportaldown/Default.aspx?q=&quot;sso&quot;\">登录</a>",
				Body(host.Get("/iapportaldown/Default.aspx?q=%22sso%22", "iPlanetDirectoryPro=TOKEN-ZHANGSAN")));
		}

		[Fact]
		public void IapPassportPassesAfterTheAclCheck()
		{
			// Passport layout is "UserID|LoginID||SSO".
			var response = host.Get("/iap/Default.aspx", IapCookie(Passport, "U1001|zhangsan||SSO"));
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(response).Trim());
			Assert.NotNull(SetCookie(response, AppCookie));
			Assert.Contains("user lisi may not use system DEMOIAP", Body(host.Get("/iap/Default.aspx", IapCookie(Passport, "U1002|lisi||SSO"))));
			// a passport without the LoginID goes to the ACL check with an empty account
			Assert.Equal("<p><font color='#FF0000'>单点登录模块提示：</font>no such user: </p>", Body(host.Get("/iap/Default.aspx", IapCookie(Passport, "U1001"))));
		}

		[Fact]
		public void OnTheIapSystemOfCompanyGzThePassportPassesAtOnceAndARefusedTokenGoesToThePortal()
		{
			// On the GZ-company IAP system, lisi's passport passes without the ACL check that
			// refuses lisi on /iap.
			Assert.Equal("UserID=U1002;Account=lisi;", Body(host.Get("/iapgz/Default.aspx", IapCookie("__GZIAMS-Passport__", "U1002|lisi||SSO"))).Trim());
			Assert.Equal("<script language=javascript>top.location.replace('http://iams.operator.example/login.aspx?userRequest="
				+ "http%3a%2f%2f127.0.0.1%3a8080%2fiapgz%2fDefault.aspx')</script>", Body(host.Get("/iapgz/Default.aspx")));
			// Here a refused portal token sends the browser to the portal instead of showing the
			// reason.
			Assert.Equal("<script language=javascript>top.location='http://portal.operator.example';</script>",
				Body(host.Get("/iapgz/Default.aspx", "iPlanetDirectoryPro=TOKEN-NOBODY")));
		}

		[Fact]
		public void AppCookieOfAFirstResponsePassesASecondRequest()
		{
			string appCookie = SetCookie(host.Get("/iap/Default.aspx", "iPlanetDirectoryPro=TOKEN-ZHANGSAN"), AppCookie);
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(host.Get("/iap/Default.aspx", AppCookie + "=" + appCookie)).Trim());
			// a cookie that does not decrypt to the App cookie's head is no sign-in
			Assert.Contains("top.location.replace", Body(host.Get("/iap/Default.aspx", IapCookie(AppCookie, "$IAPSSO_Flag_Cookies$|U1001|zhangsan|DEMOIAP|" + DateTime.Now))));
		}

		[Fact]
		public void GetUserIdReadsTheAppCookieBeforeThePortalToken()
		{
			string lisi = IapCookie(AppCookie, "$IAPSSO_APP_Cookies$|U1002|lisi|DEMOIAP|" + DateTime.Now);
			// The App cookie wins over a portal token of another user.
			Assert.Equal("UserID=U1002;Account=lisi;", Body(host.Get("/iap/Default.aspx", lisi, "iPlanetDirectoryPro=TOKEN-ZHANGSAN")).Trim());
		}

		[Fact]
		public void TimingAndProblemsAreLogged()
		{
			string logs = Path.Combine(Top, "site", "logs");
			// On Linux the backslash is not a separator, so it stays part of the file name under
			// logs.
			string problems = Path.Combine(logs, "\\IAPSSO_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			// The length before the request is kept so that only this request's lines are read
			// from the day's file.
			long before = File.Exists(problems) ? new FileInfo(problems).Length : 0;
			// The marker tells this request's lines apart in the shared daily timing log.
			string marker = Guid.NewGuid().ToString("N");

			host.Get("/iap/Default.aspx?log=" + marker, "iPlanetDirectoryPro=TOKEN-LISI");

			string timing = File.ReadAllText(Path.Combine(logs, "\\SSO_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
			// Each step is logged with system ID, client address, step name and full URL.
			foreach (string step in new[] { "uip.ValidateToken", "this.CheckUserAppAccessRight3(true)", "SSO Total Time" })
				Assert.Contains("| DEMOIAP | 127.0.0.1 | " + step + " | http://127.0.0.1:8080/iap/Default.aspx?log=" + marker + " | ", timing);
			using (var reader = new StreamReader(File.OpenRead(problems)))
			{
				reader.BaseStream.Seek(before, SeekOrigin.Begin);
				// The line ends in "\r\n" even on Linux.
				Assert.EndsWith(" | user lisi may not use system DEMOIAP\r\n", reader.ReadToEnd());
			}
		}
	}
}
