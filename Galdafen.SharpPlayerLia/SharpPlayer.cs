using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Galdafen.SharpPlayerLia
{
	/// <summary>
	/// Galdafen network player class
	/// </summary>
	public class SharpPlayer
	{
		#region private fields

		private string _Root;
		private string _RootPassword;
		private string _Url;
		private int _Port;

		#endregion

		#region Constructor

		/// <summary>
		/// Galdafen network player constructor
		/// </summary>
		public SharpPlayer()
		{
		}

		/// <summary>
		/// Galdafen network player constructor
		/// </summary>
		/// <param name="root">login device username</param>
		/// <param name="password">login device password</param>
		public SharpPlayer(string root,string password)
		{
			_Root=root;
			_RootPassword=password;	
		}

		/// <summary>
		/// Galdafen network player constructor
		/// </summary>
		/// <param name="url">for example 192.168.1.11</param>
		/// <param name="port">80</param>
		public SharpPlayer(string url,int port)
		{
			_Root="root";
			_RootPassword="pass";

			url=url.Trim().ToLower();
			if(url.IndexOf("http://")<0)
			{
				url="http://"+url;
			}
			url=url + ":" + port.ToString();
			_Url=url;

			Port=port;
		}

		/// <summary>
		/// Galdafen network player constructor
		/// </summary>
		/// <param name="root">login device username</param>
		/// <param name="password">login device password</param>
		/// <param name="url">for example 192.168.1.11</param>
		/// <param name="port">80</param>
		public SharpPlayer(string root,string password,string url,int port):this(url,port)
		{
			_Root=root;
			_RootPassword=password;	
		}
		#endregion

		#region public methods

		#region Camera settings

		/// <summary>
		/// Get camera name, Localhost camera
		/// </summary>
		/// <param name="cameraNum">Camera number. 0 - 3</param>
		/// <returns>camera name</returns>
		public string GetCameraName(int cameraNum)
		{
			string get=_Url+"/"+SharpCgi.CGI_GetCameraName+
				"?Camera="+cameraNum;
			string ret=SharpCgi.GetString(_Root, _RootPassword, get, "GET", null);
			string[] parts=ret.Split('=');
			if(parts.Length<2)
				return "";
			return parts[1].Trim();
		}

		/// <summary>
		/// Change camera name, Localhost camera
		/// </summary>
		/// <param name="channelNumber">Camera number. 0 - 3</param>
		/// <param name="cameraName">camera name, not more than 8 Chinese code.</param>
		public void SetCameraName(int channelNumber,string cameraName)
		{
			cameraName=cameraName.Trim();
			cameraName=cameraName.Length>8?cameraName.Substring(0,8):cameraName;
			string url=_Url+"/"+SharpCgi.CGI_SetCameraName+"?CameraName="+
				Uri.EscapeDataString(cameraName)+"&Camera="+channelNumber;

			SharpCgi.GetString(_Root, _RootPassword, url, "GET",null);
		}
		#endregion

		#region SetGetName methods
		
		/// <summary>
		/// Get device name
		/// </summary>
		/// <returns>device name</returns>
		public string GetDeviceName()
		{
			string get=_Url+"/"+SharpCgi.CGI_GetName;

			string ret=SharpCgi.GetString(_Root, _RootPassword, get, "GET", null);
			string[] parts=ret.Split('=');
			if(parts.Length<2)
				return "";
			return parts[1].Trim();
		}

		/// <summary>
		/// Get User Check
		/// </summary>
		public bool UserCheck
		{
			get
			{
				return false;
			}
			set
			{
				
			}
		}

		/// <summary>
		/// Get set Root
		/// </summary>
		public string Root
		{
			get
			{
				return _Root;
			}
			set
			{
				_Root=value;
			}
		}

		/// <summary>
		/// Get Set Root Password
		/// </summary>
		public string RootPassword
		{
			get
			{
				return _RootPassword;
			}
			set
			{
				_RootPassword=value;
			}
		}

		/// <summary>
		/// Get Set Url
		/// </summary>
		public string Url
		{
			get
			{
				return _Url;
			}
			set
			{
				_Url=value;
			}
		}
		
		/// <summary>
		/// Get Set SharpPlayer Port
		/// </summary>
		public int Port
		{
			get
			{
				return _Port;
			}
			set
			{
				_Port=value;
			}
		}
		#endregion

		#region Ftp Methods

		/// <summary>
		/// Get Ftp
		/// </summary>
		/// <returns>xml ftp</returns>
		public string GetFtp()
		{
			string get=_Url+"/"+SharpCgi.CGI_GetFtp;

			return SharpCgi.GetString(_Root, _RootPassword, get, "GET", null);
		}

		/// <summary>
		/// Set Ftp
		/// </summary>
		/// <param name="param">"Active=false&IP=203.0.113.17&Port=21&Username=user01&Passwd=password&Path=c://temp","GET",null</param>
		public void SetFtp(string param)
		{
			string url=_Url+ "/"+SharpCgi.CGI_SetFtp;
			param=param.Trim();
			if(param.IndexOf("?")!=0)
			{
				param = "?"+param;
			}
			url+=param;

			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);
			
		}
		
		#endregion

		#region COM Methods

		/// <summary>
		/// Get COM
		/// </summary>
		/// <returns></returns>
		public string GetCom()
		{
			string get=_Url+"/"+SharpCgi.CGI_GetCOM;
			return SharpCgi.GetString(_Root, _RootPassword, get, "GET", null);
		}

		#endregion

		#region Mail Methods
		
		/// <summary>
		/// Get Mail
		/// </summary>
		/// <returns>xml mail</returns>
		public string GetMail()
		{
			string get=_Url+"/"+SharpCgi.CGI_GetMail;
			
			return SharpCgi.GetString(_Root, _RootPassword, get, "GET", null);
		}

		/// <summary>
		/// Set Mail
		/// </summary>
		/// <param name="param">"Active=true&Ip =Smtp Server IP Address&Domain=Smtp Server Domain&Username=domainname\\username&Passwd= user password&
		/// SenderAddr=Account&ReceiverAddr=receiver1@mail.example&ReceiverAddr2=receiver2@mail.example"</param>
		public void SetMail(string param)
		{
			string url=_Url+ "/"+SharpCgi.CGI_SetMail;
				
			param=param.Trim();
			if(param.IndexOf("?")!=0)
			{
				param = "?"+param;
			}

			url+=param;

			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);
		}

		#endregion

		#region Motion detect methods

		/// <summary>
		/// Set Motion Detect 
		/// </summary>
		/// <param name="channelNum">channel num</param>
		/// <param name="enable">true for active ,false for quit</param>
		public void SetMotionDetect(int channelNum,bool enable)
		{
			string url=_Url+"/"+SharpCgi.CGI_SetMotionDetect+"?Camera="+channelNum+"&Enable=";
			if(enable)
			{
				url+="true";
			}
			else 
			{
				url+="false";
			}
			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);
		}
		#endregion

		#region Device Users settings
	
		/// <summary>
		/// Set User
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="pass"></param>
		public void SetUser(string userName,string pass)
		{
			string url=_Url+"/"+SharpCgi.CGI_SetUser+"?User="+Uri.EscapeDataString(userName)+"&Pass="+Uri.EscapeDataString(pass);
			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);

		}
		#endregion

		#region Device settings
		/// <summary>
		/// Set Device Name
		/// </summary>
		/// <param name="deviceName">device name,not longer than 8 Chinese code</param>
		public void SetDeviceName(string deviceName)
		{
			deviceName=deviceName.Trim();
			if(deviceName.Length>8)
				deviceName=deviceName.Substring(0,8);

			string url=_Url+"/"+SharpCgi.CGI_SetDeviceName+
				"?CameraName="+Uri.EscapeDataString(deviceName);

			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);
		}

		/// <summary>
		/// Set Com
		/// </summary>
		/// <param name="param">Interface=RS485&BaudRate=9600&Data=8&Parity=NONE&Stop=1</param>
		public void SetCom(string param)
		{
			string url=_Url+"/"+SharpCgi.CGI_SetCOM;
			param=param.Trim();
			if(param.IndexOf("?")!=0)
			{
				param = "?"+param;
			}

			url+=param;
			SharpCgi.GetString(_Root,_RootPassword,url,"GET",null);

		}

		#endregion

		#endregion
	}
}
