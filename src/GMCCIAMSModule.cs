using System.Web;
using System.Web.SessionState;
using System.Data.OleDb;

namespace GarviNix.SSO
{
	/// <summary>
	/// IAP 框架应用系统单点登录模块。
	/// </summary>
	public class GMCCIAMSModule: SSOBasicModule
	{

		/// <summary>
		/// GetUserID 得到用户的guid
		/// </summary>
		/// <returns>
		/// string UserGUID = GarviNix.SSO.GMCCIAMSModule.GetUserID();
		/// </returns>
		public static string GetUserID() 
		{
			// Each call builds a fresh module with empty settings, so GetUserInfo reloads the
			// Web.config values before reading any cookie.
			GMCCIAMSModule module = new GMCCIAMSModule();
			return module.GetBasicUserID();
		}
		
		/// <summary>
		/// GetUserAccount 得到用户的login
		/// </summary>
		/// <returns>
		/// string UserAccount = GarviNix.SSO.GMCCIAMSModule.GetUserAccount();
		/// </returns>
		public static string GetUserAccount() 
		{
			// Same pattern as GetUserID: a fresh instance reloads its settings on every call.
			GMCCIAMSModule module = new GMCCIAMSModule();
			return module.GetBasicLoginID();
		}
	
	}
}
