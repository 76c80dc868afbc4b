using System;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace Galdafen.SharpPlayerLia
{
	/// <summary>
	/// Galdafen Sharp Cgi class
	/// </summary>
	public class SharpCgi
	{
		#region Const string

		/// <summary>
		/// Get Device Name
		/// </summary>
		public const string CGI_GetName="GetName.cgi";

		/// <summary>
		/// Get Data
		/// </summary>
		public const string CGI_GetData="GetData.cgi";

		/// <summary>
		/// Get COM
		/// </summary>
		public const string CGI_GetCOM="GetCOM.cgi";

		/// <summary>
		/// Set COM
		/// </summary>
		public const string CGI_SetCOM="SetCOM.cgi";
		
		/// <summary>
		/// Set Ftp
		/// </summary>
		public const string CGI_SetFtp="SetFtp.cgi";

		/// <summary>
		/// Get Ftp
		/// </summary>
		public const string CGI_GetFtp="GetFtp.cgi";

		/// <summary>
		/// Get Mail
		/// </summary>
		public const string CGI_GetMail="GetMail.cgi";
		
		/// <summary>
		/// Set Mail
		/// </summary>
		public const string CGI_SetMail="SetMail.cgi";

		/// <summary>
		/// Set User
		/// </summary>
		public const string CGI_SetUser="SetUser.cgi";

		/// <summary>
		/// Get User
		/// </summary>
		public const string CGI_GetUser="GetUser.cgi";

		/// <summary>
		/// Delete User
		/// </summary>
		public const string CGI_DelUser="DelUser.cgi";

		/// <summary>
		/// Set Motion Detect
		/// </summary>
		public const string CGI_SetMotionDetect="SetMotionDetect.cgi";
		
		/// <summary>
		/// Set Device Name
		/// </summary>
		public const string CGI_SetDeviceName="SetName.cgi";
		
		/// <summary>
		/// Get Device Name
		/// </summary>
		public const string CGI_GetDeviceName="GetName.cgi";

		/// <summary>
		/// Get Camera Name
		/// </summary>
		public const string CGI_GetCameraName="GetCameraName.cgi";

		/// <summary>
		/// Set Camera Name
		/// </summary>
		public const string CGI_SetCameraName="SetCameraName.cgi";

		/// <summary>
		/// Get Version
		/// </summary>
		public const string CGI_GetVersion="GetVersion.cgi";

		#endregion

		/// <summary>
		/// sharp cgi constructor
		/// </summary>
		public SharpCgi()
		{
		}

		#region Static Methods

		/// <summary>
		/// Galdafen sdk get return string
		/// </summary>
		/// <param name="root">device login root name</param>
		/// <param name="password">root password</param>
		/// <param name="url">access url</param>
		/// <param name="method">set "GET" or "POST"</param>
		/// <param name="domain">windows domain</param>
		/// <returns></returns>
		public static string GetString(string root,string password,string url,string method,string domain)
		{
			byte[] bts=GetBytes(root,password,url,method,domain);
			if(bts==null || bts.Length==0) 
				return "";
			return Encoding.Default.GetString(bts);
		}
		
		/// <summary>
		/// Galdafen sdk get return bytes
		/// </summary>
		/// <param name="root"></param>
		/// <param name="password"></param>
		/// <param name="url"></param>
		/// <param name="method"></param>
		/// <param name="domain"></param>
		/// <returns></returns>
		public static byte[] GetBytes(string root,string password,string url,string method,string domain)
		{
			HttpWebResponse hwr=GetResponse(root, password, url,method,domain);
			if(hwr==null)
				return null;

			Stream stm=hwr.GetResponseStream();
			
			MemoryStream ms=new MemoryStream();
			int bty=stm.ReadByte();
			while(bty>-1) 
			{
				ms.WriteByte((byte)bty);
				bty=stm.ReadByte();
			}
			// Closing hands the connection back; an unclosed response holds it, and the next
			// requests to the same device wait for it until they time out.
			hwr.Close();
			return ms.ToArray();
		}

		/// <summary>
		/// Galdafen sdk get response
		/// </summary>
		/// <param name="root"></param>
		/// <param name="password"></param>
		/// <param name="url"></param>
		/// <param name="method"></param>
		/// <param name="domain"></param>
		/// <returns></returns>
		public static HttpWebResponse GetResponse(string root,string password, string url,string method,string domain)
		{
			try{
				WebRequest wr=HttpWebRequest.Create(url);
				wr.Method=method;
				if(domain==null || domain.Length==0)
				{
					wr.Credentials=new NetworkCredential(root, password);
				}
				else
				{
					wr.Credentials=new NetworkCredential(root, password, domain);
				}
				wr.Timeout=1500;
				return (HttpWebResponse)wr.GetResponse();
			}
			catch
			{
				MessageBox.Show("Net is error may be the device has been removed!");
				return null;
			}
		}

		#endregion
	}
}
