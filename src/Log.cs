using System;
using System.IO;
using System.Data;
using System.Text;

namespace GarviNix.SSO
{
	/// <summary>
	/// Summary description for Log.
	/// </summary>
	public class Log
	{
		/// <summary>
		/// 日志构造函数
		/// </summary>
		public Log()
		{
			
		}

		/// <summary>
		/// 记录日志（在换IIS服务器时，不使用 Server.MapPath("~/")）
		/// </summary>
		/// <param name="LogPath">日志文件所在的路径（str="c:/logs/"）</param>
		/// <param name="logText">文本内容</param>
		public void WriteLog(string LogPath, string logText)
		{
			//lock
			lock(this)
			{
				FileStream fs=null;
				try
				{
					//Log filename
					string FileName = "IAPSSO_" + DateTime.Now.ToString("yyyy-MM-dd").Replace("-","") + ".log";
					// One line per entry: local time, " | ", the text, then CRLF. The file name
					// carries the day as yyyyMMdd, so each day starts a new file.
					logText = DateTime.Now.ToString() + " | " + logText + "\r\n"; 
					byte[] wrData = System.Text.Encoding.UTF8.GetBytes(logText);
					//Write
					fs = File.Open(LogPath + FileName, FileMode.OpenOrCreate);
					// OpenOrCreate keeps existing content, and seeking to the end turns the write
					// into an append instead of overwriting from the start.
					fs.Seek(0,SeekOrigin.End);
					fs.Write(wrData,0,wrData.Length);
				}
				catch(Exception ex)
				{
					// Any logging failure is dropped, so writing a log never throws into the
					// caller.
					string str=ex.Message;
				}
				finally   
				{
					//finally block no one crashed
					if(fs!=null)fs.Close();
				}
			}
		}

		/// <summary>
		/// 记录日志（在换IIS服务器时，不使用 Server.MapPath("~/")）
		/// </summary>
		/// <param name="LogPath">日志文件所在的路径（str="c:/logs/"）</param>
		/// <param name="logText">文本内容</param>
		/// <param name="TheDate">日期</param>
		public void WriteLog(string LogPath, string logText, DateTime TheDate)
		{
			//lock
			lock(this)
			{
				FileStream fs=null;
				try
				{
					//Log filename
					DateTime currentTime = DateTime.Now;
					// Elapsed time since TheDate is logged as whole minutes, then the Seconds and
					// Milliseconds parts; for example, 75.25 s gives "1 | 15 | 250".
					TimeSpan  interval = currentTime - TheDate;
					// The "SSO_" prefix keeps timing entries in a separate daily file from the
					// "IAPSSO_" entries of the other overload.
					string FileName = "SSO_" + currentTime.ToString("yyyy-MM-dd").Replace("-","") + ".log";
					logText = currentTime.ToString() + " | " + logText + " | " + ((int)interval.TotalMinutes).ToString() + " | " + interval.Seconds.ToString() + " | " + interval.Milliseconds.ToString()+ " | " + TheDate.ToString() + " \r\n"; 
					byte[] wrData = System.Text.Encoding.UTF8.GetBytes(logText);
					//Write
					fs = File.Open(LogPath + FileName, FileMode.OpenOrCreate);
					fs.Seek(0,SeekOrigin.End);
					fs.Write(wrData,0,wrData.Length);
				}
				catch(Exception ex)
				{
					string str=ex.Message;
				}
				finally   
				{
					//finally block no one crashed
					if(fs!=null)fs.Close();
				}
			}
		}
	}
}
