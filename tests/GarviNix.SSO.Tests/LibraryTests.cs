using System;
using System.IO;
using System.Net;
using Xunit;

namespace GarviNix.SSO.Tests
{
	public class LibraryTests
	{
		[Fact]
		public void CookieCiphersGiveBackThePlainText()
		{
			string plain = "$IAPSSO_APP_Cookies$|U1001|zhangsan|DEMOIAP|2026-12-10 08:30:00";
			Assert.NotEqual(plain, Functions.GetEncryptStr(plain));
			// Round trips must give back the exact text, separators included.
			Assert.Equal(plain, Functions.GetDecryptStr(Functions.GetEncryptStr(plain)));
			Assert.Equal("U1001|zhangsan", IAMSBasicModule.GetDecryptStr(IAMSBasicModule.GetEncryptStr("U1001|zhangsan")));
		}

		[Fact]
		public void LogAppendsToTheDaysFiles()
		{
			// WriteLog is given the folder with a trailing slash, and the test reads the files at
			// dir plus the file name.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
			Directory.CreateDirectory(dir);
			string day = DateTime.Now.ToString("yyyyMMdd");
			var log = new Log();

			log.WriteLog(dir, "first");
			log.WriteLog(dir, "second");
			// A call with a start time writes to the SSO_ file instead, with the elapsed minutes
			// and seconds. Two minutes three seconds ago gives " | timed | 2 | 3 | ", and the
			// IAPSSO_ file keeps only two lines.
			log.WriteLog(dir, "timed", DateTime.Now.AddMinutes(-2).AddSeconds(-3));

			string[] lines = File.ReadAllText(dir + "IAPSSO_" + day + ".log").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, lines.Length);
			Assert.EndsWith(" | first", lines[0]);
			Assert.EndsWith(" | second", lines[1]);
			Assert.Contains(" | timed | 2 | 3 | ", File.ReadAllText(dir + "SSO_" + day + ".log"));
			Directory.Delete(dir, true);
		}
	}

	/// <summary>The SOAP proxies against the stand-in that site/start.sh runs.</summary>
	[Collection("host")]
	public class ProxyTests
	{
		private const string StandIn = "http://127.0.0.1:8081";

		[Fact]
		public void ProxiesReachTheirServices()
		{
			var token = new UIPService { Url = StandIn + "/uipservice2/uipservice" }.ValidateToken("TOKEN-ZHANGSAN", "DEMOPORTAL");
			Assert.True(token.authResult);
			Assert.Equal("zhangsan", token.account);
			Assert.Equal("U1001", new ACL { Url = StandIn + "/WS/acl.asmx" }.CheckUserAccessRight3("DEMOIAP", "ssoapp", "ssopass", "zhangsan", "DEMOIAP", true).returnMessage);
			Assert.Equal("zhangsan", new HRManager { Url = StandIn + "/WS/HRManager.asmx" }.GetUserInfoByAccount("DEMOIAP", "ssoapp", "ssopass", "zhangsan").userInfo[0].LoginID);

			// the GZ and SD proxies have fixed service URLs: the sites reach the stand-in through a proxy setting
			var refused = new GZACL { Proxy = new WebProxy(StandIn) }.CheckUserAccessRight("DEMOGZ", "ssoapp", "wrong", "U1001", "DEMOGZ");
			Assert.Equal(1, refused.appAuth);
			Assert.False(refused.returnValue);
			Assert.True(new SDACL { Proxy = new WebProxy(StandIn) }.CheckUserAccessRight("DEMOSD", "ssoapp", "ssopass", "U1001", "DEMOSD").returnValue);
			Assert.Equal("U1002", new GZHRManager { Proxy = new WebProxy(StandIn) }.GetUserInfoByAccount("DEMOGZ", "ssoapp", "ssopass", "lisi").userInfo[0].UserID);
			Assert.Null(new SDHRManager { Proxy = new WebProxy(StandIn) }.GetUserInfoByUserID("DEMOSD", "ssoapp", "ssopass", "U9999").userInfo);
		}
	}
}
