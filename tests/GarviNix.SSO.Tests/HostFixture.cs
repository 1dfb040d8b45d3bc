/*
 * Starts the whole test site once for a collection of tests and offers them plain HTTP helpers.
 * The constructor launches site/start.sh from the folder found by FindTop. It then polls each of
 * the three sites until it answers 200, giving up after a shared deadline. Get sends requests
 * through one client that keeps no cookies and follows no redirects, so every test states its
 * cookies itself and sees the raw Set-Cookie headers. Dispose sends TERM to the script.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Web;
using Xunit;

namespace GarviNix.SSO.Tests
{
	/// <summary>
	/// Runs site/start.sh (stand-in, fastcgi-mono-server4 and nginx on 127.0.0.1:8080) with the test
	/// applications under apps/ beside the three sites, and stops it all at the end.
	/// </summary>
	public class HostFixture : IDisposable
	{
		/// <summary>
		/// Computed once per test run, before any fixture starts, because the constructor and the
		/// script's working directory both depend on it.
		/// </summary>
		public static readonly string Top = FindTop();
		public const string Root = "http://127.0.0.1:8080";
		private readonly Process host;
		/// <summary>
		/// With cookies and redirects off, a redirect or a Set-Cookie reaches the test unchanged
		/// instead of being acted on by the client.
		/// </summary>
		private readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false, AllowAutoRedirect = false, UseProxy = false });

		public HostFixture()
		{
			string apps = Path.Combine(Top, "tests", "GarviNix.SSO.Tests", "apps");
			var start = new ProcessStartInfo("bash", string.Join(" ", new[] { "site/start.sh",
				"/iapnoconfig:" + Path.Combine(apps, "iap-noconfig"),
				"/gznoconfig:" + Path.Combine(apps, "gz-noconfig"),
				"/gzwrongpass:" + Path.Combine(apps, "gz-wrongpass"),
				"/iapgz:" + Path.Combine(apps, "iap-gz"),
				"/iapportaldown:" + Path.Combine(apps, "iap-portaldown"),
				"/sddown:" + Path.Combine(apps, "sd-down") }))
			{ WorkingDirectory = Top, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			host = Process.Start(start);
			// The output and error pipes are redirected, so they must be drained; a full pipe
			// buffer would block the script.
			host.OutputDataReceived += (s, e) => { };
			host.ErrorDataReceived += (s, e) => { };
			host.BeginOutputReadLine();
			host.BeginErrorReadLine();

			// One four-minute budget covers all three sites together, not four minutes each.
			DateTime deadline = DateTime.Now.AddMinutes(4);
			foreach (string app in new[] { "/iap/", "/gz/", "/sd/" })
			{
				while (true)
				{
					// Calling .Result on a failed send wraps the connection error in an
					// AggregateException, so a site that is not yet listening just causes another
					// try.
					try { if (Get(app + "Default.aspx").StatusCode == HttpStatusCode.OK) break; }
					catch (AggregateException) { }
					if (host.HasExited || DateTime.Now > deadline)
					{
						// If the constructor throws, no fixture object exists for xUnit to
						// dispose, so the started script is stopped here first.
						Dispose();
						throw new Exception("site/start.sh did not serve " + app);
					}
					Thread.Sleep(1000);
				}
			}
		}

		/// <summary>GET a path of the host, sending the cookies ("name=value") a browser would.</summary>
		public HttpResponseMessage Get(string path, params string[] cookies)
		{
			var request = new HttpRequestMessage(HttpMethod.Get, Root + path);
			if (cookies.Length > 0) request.Headers.Add("Cookie", string.Join("; ", cookies));
			return client.SendAsync(request).Result;
		}

		public static string Body(HttpResponseMessage response)
		{
			return response.Content.ReadAsStringAsync().Result;
		}

		/// <summary>The value that the response sets for a cookie, or null.</summary>
		public static string SetCookie(HttpResponseMessage response, string name)
		{
			if (!response.Headers.Contains("Set-Cookie")) return null;
			string header = response.Headers.GetValues("Set-Cookie").FirstOrDefault(c => c.StartsWith(name + "="));
			// For "GZDEMOGZToken=abc; path=/" and name "GZDEMOGZToken" this gives "abc". Matching
			// on name plus "=" keeps a longer cookie name with the same start from matching.
			return header == null ? null : header.Substring(name.Length + 1).Split(';')[0];
		}

		/// <summary>A cookie as the IAP login pages issue it.</summary>
		public static string IapCookie(string name, string plainText)
		{
			return name + "=" + HttpUtility.UrlEncode(Functions.GetEncryptStr(plainText));
		}

		/// <summary>A cookie as the IAMS login pages issue it.</summary>
		public static string IamsCookie(string name, string plainText)
		{
			return name + "=" + HttpUtility.UrlEncode(IAMSBasicModule.GetEncryptStr(plainText));
		}

		public void Dispose()
		{
			// TERM goes to the bash process that runs start.sh; the fixture then waits at most 30
			// seconds for it to end.
			Process.Start("kill", "-TERM " + host.Id).WaitForExit();
			host.WaitForExit(30000);
		}

		private static string FindTop()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "site", "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			return dir;
		}
	}

	/// <summary>
	/// Every test class marked [Collection("host")] shares one HostFixture, started before the
	/// first of them and disposed after the last. Those classes do not run in parallel with each
	/// other.
	/// </summary>
	[CollectionDefinition("host")]
	public class HostCollection : ICollectionFixture<HostFixture> { }
}
