/*
 * Connects the base IAMSBasicModule to the two SOAP proxies: access checks go through GZACL, and
 * translation between user IDs and login accounts goes through GZHRManager. Each call rereads the
 * same three credential settings and builds a new proxy. The static helpers create a throwaway
 * module to reach the base class's user lookups.
 */
namespace GarviNix.SSO
{
	using System;
	using System.Configuration;

	/// <summary>
	/// GZIAMSModule 的摘要说明。
	/// </summary>
	public class GZIAMSModule : IAMSBasicModule
	{
		public GZIAMSModule()
		{
			this.IAMS_SystemID="__RalsaFen-IAMS__";
		}

		/// <summary>
		/// The caller is identified by the configured system id, while systemID is the target
		/// system. Allowed returns 0. A denial returns result.appAuth, or -1 when appAuth is 0, so
		/// a denial never comes back as 0: appAuth 3 gives 3, and appAuth 0 gives -1.
		/// </summary>
		protected override int CheckUserAppAccessRight(string userID,string systemID)
		{
			try
			{
				string systemid= System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
				string sysAccount= System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
				string sysPassword= System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];
				GZACL acl=new GZACL();

				CheckResult result = acl.CheckUserAccessRight(systemid,sysAccount,sysPassword,userID,systemID);
				if(result.returnValue)
				{
					return 0;
				}
				else
				{
					if(result.appAuth==0)
					{
						return -1;
					}
					else
					{
						return result.appAuth;
					}
				}

			}
			catch(Exception ex)
			{
				throw(new Exception(ex.Message,ex.InnerException));
			}
		}

		protected override string GetUserIDByAccount(string account)
		{
			string systemid= System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
			string sysAccount= System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
			string sysPassword= System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];
			GZHRManager hrManager=new GZHRManager();
			UserResult userResult=hrManager.GetUserInfoByAccount(systemid,sysAccount,sysPassword,account);

			// A null reply, a null or empty array, or a null first record all give null; records
			// after the first are ignored.
			if(userResult!=null && userResult.userInfo!=null && userResult.userInfo.Length>0 && userResult.userInfo[0]!=null)
			{
				return userResult.userInfo[0].UserID;
			}
			else
				return null;
		}

		protected override string GetAccountByUserID(string userID)
		{
			string systemid= System.Configuration.ConfigurationSettings.AppSettings["__SystemID__"];
			string sysAccount= System.Configuration.ConfigurationSettings.AppSettings["__SysAccount__"];
			string sysPassword= System.Configuration.ConfigurationSettings.AppSettings["__SysPassword__"];
			GZHRManager hrManager=new GZHRManager();
			UserResult userResult=hrManager.GetUserInfoByUserID(systemid,sysAccount,sysPassword,userID);

			if(userResult!=null && userResult.userInfo!=null && userResult.userInfo.Length>0 && userResult.userInfo[0]!=null)
			{
				return userResult.userInfo[0].LoginID;
			}
			else
				return null;
		}

		/// <summary>
		/// A new module is created on each call, so no state is kept between calls.
		/// </summary>
		public static string GetUserID()
		{
			GZIAMSModule module = new GZIAMSModule();
			return module.GetBasicUserID();
		}

		public static string GetUserAccount()
		{
			GZIAMSModule module = new GZIAMSModule();
			return module.GetBasicUserAccount();
		}
	}
}
