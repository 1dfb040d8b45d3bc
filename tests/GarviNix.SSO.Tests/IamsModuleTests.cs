using Xunit;
using static GarviNix.SSO.Tests.HostFixture;

namespace GarviNix.SSO.Tests
{
	/// <summary>The IAMS module as site/gz (GZIAMSModule) and site/sd (SDIAMSModule, AD login) register it.</summary>
	[Collection("host")]
	public class IamsModuleTests
	{
		/// <summary>
		/// Name of the GZ personal token cookie; SD uses the same form, SDDEMOSDToken.
		/// </summary>
		private const string GzToken = "GZDEMOGZToken";
		private readonly HostFixture host;

		public IamsModuleTests(HostFixture host) { this.host = host; }

		[Fact]
		public void IgnoredPagesPassAndMissingSystemIdIsReported()
		{
			// A page the module lets through without sign-in prints empty UserID and Account.
			Assert.Equal("UserID=;Account=;", Body(host.Get("/gz/Default.aspx?public=1")).Trim());
			// public=1 only inside the value of next does not make the page public, so the login
			// script is sent.
			Assert.Contains("top.location.replace", Body(host.Get("/gz/Default.aspx?next=default.aspx?public=1")));
			Assert.Equal("系统定义关键性错误：没有定义SystemID或CompanyCode请检查 Web.config文件相关键值 ！", Body(host.Get("/gznoconfig/Default.aspx")));
		}

		[Fact]
		public void PortalTokenOfAnAllowedUserSetsThePersonalToken()
		{
			// The portal token is checked through ValidateToken and the ACL. The personal token
			// set in reply is the URL-encoded cipher of "UserID|Account".
			var response = host.Get("/gz/Default.aspx", "iPlanetDirectoryPro=TOKEN-ZHANGSAN");
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(response).Trim());
			Assert.Equal("U1001|zhangsan", IAMSBasicModule.GetDecryptStr(System.Web.HttpUtility.UrlDecode(SetCookie(response, GzToken))));
		}

		[Fact]
		public void PortalTokenWithoutTheRightOrOfAnUnknownAccountIsRefused()
		{
			var noRight = host.Get("/gz/Default.aspx", "iPlanetDirectoryPro=TOKEN-LISI");
			Assert.Equal("对不起，你无权访问该系统，系统ID：DEMOGZ", Body(noRight));
			Assert.Null(SetCookie(noRight, GzToken));
			Assert.Equal("用户数据错误，此账号在本地无对应的用户数据，登录账号：wangwu", Body(host.Get("/gz/Default.aspx", "iPlanetDirectoryPro=TOKEN-WANGWU")));
			var refused = host.Get("/gz/Default.aspx", "iPlanetDirectoryPro=TK-FORGED-00");
			Assert.Equal("省公司认证返回失败，附加信息：token not valid or expired: TK-FORGED-00", Body(refused));
			Assert.Null(SetCookie(refused, GzToken));
		}

		[Fact]
		public void WrongSystemPasswordIsAConfigurationError()
		{
			// The same wrong system password yields different messages on the portal route and on
			// the passport route.
			Assert.Equal("系统定义关键性错误：SSO定义信息中的系统接入数据不匹配请检查 Web.config文件相关键值 ！",
				Body(host.Get("/gzwrongpass/Default.aspx", "iPlanetDirectoryPro=TOKEN-ZHANGSAN")));
			Assert.Equal("系统定义关键性错误：SSO定义信息中的系统接入账号与密码不正确请检查 Web.config文件相关键值 ！",
				Body(host.Get("/gzwrongpass/Default.aspx", IamsCookie("__GZIAMS-Passport__", "U1001|zhangsan"))));
		}

		[Fact]
		public void LocalPassportIsCheckedThenGetsThePersonalToken()
		{
			var response = host.Get("/gz/Default.aspx", IamsCookie("__GZIAMS-Passport__", "U1001|zhangsan"));
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(response).Trim());
			Assert.NotNull(SetCookie(response, GzToken));
			// A passport whose user has no right gives an empty body, not a message.
			Assert.Equal("", Body(host.Get("/gz/Default.aspx", IamsCookie("__GZIAMS-Passport__", "U1002|lisi"))));
			// A passport with no account part still passes, with the account left empty.
			Assert.Equal("UserID=U1001;Account=;", Body(host.Get("/gz/Default.aspx", IamsCookie("__GZIAMS-Passport__", "U1001"))).Trim());
			// the ACL service cannot be reached: the -100 answer, not an exception
			Assert.Equal("对不起！网络连接异常或您的配置存在问题。", Body(host.Get("/sddown/Default.aspx", IamsCookie("__SDIAMS-Passport__", "U1001|zhangsan"))));
		}

		[Fact]
		public void PersonalTokenPasses()
		{
			// lisi is refused by the ACL elsewhere, yet passes here: a valid personal token is
			// taken without a new access check.
			Assert.Equal("UserID=U1002;Account=lisi;", Body(host.Get("/gz/Default.aspx", IamsCookie(GzToken, "U1002|lisi"))).Trim());
			// a value that does not decrypt to UserID|Account is no sign-in
			Assert.Contains("top.location.replace", Body(host.Get("/gz/Default.aspx", GzToken + "=x")));
		}

		[Fact]
		public void AdLoginSetsThePersonalTokenAndEveryRequestNeedsTheAdCookie()
		{
			// Only the user ID counts here; the account comes back from the HR lookup as zhangsan,
			// not "x".
			string ad = IamsCookie("__SDADLogin-Passport__", "U1001|x");
			var first = host.Get("/sd/Default.aspx", ad);
			string token = SetCookie(first, "SDDEMOSDToken");
			Assert.Equal("U1001|zhangsan", IAMSBasicModule.GetDecryptStr(System.Web.HttpUtility.UrlDecode(token)));
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(host.Get("/sd/Default.aspx", ad, "SDDEMOSDToken=" + token)).Trim());
			// Without the AD cookie, neither the SD token nor the portal token is enough.
			Assert.Contains("top.location.replace", Body(host.Get("/sd/Default.aspx", "SDDEMOSDToken=" + token, "iPlanetDirectoryPro=TOKEN-ZHANGSAN")));
			// A user without the right (U1002) and an unknown user (U9999) both get an empty body.
			Assert.Equal("", Body(host.Get("/sd/Default.aspx", IamsCookie("__SDADLogin-Passport__", "U1002|x"))));
			Assert.Equal("", Body(host.Get("/sd/Default.aspx", IamsCookie("__SDADLogin-Passport__", "U9999|x"))));
		}

		[Fact]
		public void NoSignInGetsTheLoginScriptOrTheMissingLoginPageMessage()
		{
			// The request URL is URL-encoded with lower-case hex, as HttpUtility.UrlEncode writes
			// it.
			Assert.Equal("<script language=javascript>top.location.replace('http://iams.operator.example/Login.aspx?systemID=DEMOGZ&userRequest="
				+ "http%3a%2f%2f127.0.0.1%3a8080%2fgz%2fDefault.aspx')</script>", Body(host.Get("/gz/Default.aspx")));
			Assert.Equal("系统定义关键性错误：没有定义LoginPage", Body(host.Get("/gzwrongpass/Default.aspx")));
		}

		[Fact]
		public void GetUserIdReadsThePortalTokenBeforeThePersonalToken()
		{
			// With both cookies present, the portal token's user wins over the personal token's.
			Assert.Equal("UserID=U1001;Account=zhangsan;", Body(host.Get("/gz/Default.aspx", "iPlanetDirectoryPro=TOKEN-ZHANGSAN", IamsCookie(GzToken, "U1002|lisi"))).Trim());
		}
	}
}
