/*
 * Manages user accounts on a camera through HTTP CGI calls, authenticating as root with the
 * camera's RootPass. Each method builds a URL from the camera's IP and Port and sends a GET
 * through SharpCgi. GetUser parses the reply into CgiUserDetail values, while Delete and SetUser
 * discard it. An empty RootPass is replaced with a fixed default and written back to the
 * CameraEntity before the call.
 */
using System;
using System.ComponentModel;
using System.Text;

using Galdafen.SharpPlayerLia;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.User;
using CustomControls.ApplicationBlocks;

namespace Galdafen.CameraManager.Controls.User
{
	/// <summary>
	/// 与摄像头交互操作用户的类
	/// </summary>
	public class CgiUser
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		public CgiUser()
		{
		}

		/// <summary>
		/// 返回摄像头用户列表
		/// </summary>
		public static CgiUserDetail[] GetUser(CameraEntity came)
		{
			// The default is stored on the camera entity itself, so later calls and other code see
			// it.
			if (came.RootPass == null || came.RootPass.Length == 0)
			{
				came.RootPass = "pass";
			}
			
			string url = "http://" + came.IP + ":" + came.Port.ToString() + "/GetUser.cgi";

			byte[] responseBytes =  SharpCgi.GetBytes("root", came.RootPass, url, "GET", null);

			// A missing response or an empty body yields null rather than an empty array.
			if (responseBytes == null || responseBytes.Length == 0)
			{
				return null;
			}

			// Encoding.Default decodes with the system's ANSI code page.
			string str = Encoding.Default.GetString(responseBytes);

			// Splitting on both CR and LF and dropping empty entries gives one name per line, so
			// "a\r\nb\r\n" yields a and b; Password stays null.
			string[] strArray = str.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			CgiUserDetail[] entities = new CgiUserDetail[strArray.Length];

			for (int i = 0; i < entities.Length; i ++)
			{
				// CgiUserDetail is a struct, so assigning through the array element changes the
				// stored value in place.
				entities[i].UserName = strArray[i];
			}

			return entities;
		}

		/// <summary>
		/// 删除摄像头用户
		/// </summary>
		public static void Delete(CameraEntity came, CgiUserDetail detail)
		{
			if (came.RootPass == null || came.RootPass.Length == 0)
			{
				came.RootPass = "pass";
			}
			// EscapeDataString percent-encodes the name, so a b&c is sent as a%20b%26c and cannot
			// add further query parameters.
			string url = "http://" + came.IP + ":" + came.Port.ToString() + "/DelUser.cgi?User=" + Uri.EscapeDataString(detail.UserName);

			SharpCgi.GetString("root", came.RootPass, url, "GET",null);
		}

		/// <summary>
		/// 设置摄像头用户
		/// </summary>
		public static void SetUser(CameraEntity came, CgiUserDetail detail)
		{
			if (came.RootPass == null || came.RootPass.Length == 0)
			{
				came.RootPass = "pass";
			}
			// The user name and the password are both escaped the same way before they go into the
			// query.
			string url = "http://" + came.IP + ":" + came.Port.ToString() + "/SetUser.cgi?User=" + Uri.EscapeDataString(detail.UserName) + "&Pass=" + Uri.EscapeDataString(detail.Password);

			SharpCgi.GetString("root", came.RootPass, url, "GET",null);
		}
	}

	/// <summary>
	/// 与摄像头用户交互用的结构
	/// </summary>
	public struct CgiUserDetail
	{
		private string _UserName;
		private string _Password;

		[Description("Camera User Name")]
		public string UserName
		{
			get {return _UserName;}
			set {_UserName = value;}
		}

		[Description("Camera User Password ")]
		public string Password
		{
			get {return _Password;}
			set {_Password = value;}
		}
	}
}
