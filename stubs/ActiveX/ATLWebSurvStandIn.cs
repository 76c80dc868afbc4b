// STAND-IN for the ATLWebSurv ActiveX video control (CLSID B31D1F00-...), a device player that
// cannot be had here. It keeps every property value; setting Url logs in to the camera there
// (GetName.cgi with UserAccount/UserPassword) and raises Connect(1), or Connect(0) when it cannot;
// it paints a placeholder picture (device name, channel, clock; turned over while Rotate is 1);
// click and double click raise Click and DBclick; Download = 1 saves DownloadNum pictures into
// DownloadPath; each PTZ call prints one line on standard output; DisConnect raises Connect(0).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ATLWEBSURVCOMLib
{
	/// <summary>
	/// Events go to every object in Sinks, which AxHost's ConnectionPointCookie adds and removes.
	/// Raise walks a copy of that list, so a handler may disconnect while an event is raised. The
	/// _Connected flag is set by the Url setter's login and cleared by DisConnect. It chooses the
	/// painted background and text, and the one-second timer repaints so the clock moves. Download
	/// draws the same picture into bitmaps.
	/// </summary>
	[Guid("B31D1F00-2A0D-4B9C-911B-6239E2ED2A2B")]
	public class ATLWebSurvStandIn : Control, IATLWebSurv, IActiveXEventSource
	{
		private readonly List<object> _Sinks = new List<object>();
		private readonly Timer _Clock = new Timer();
		private bool _Connected;
		private string _Url;
		private int _Download;

		public ATLWebSurvStandIn()
		{
			PTZ_SPEED = 1;
			PTZ_MODEL = -1;
			BackColor = Color.Black;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			_Clock.Interval = 1000;
			_Clock.Tick += delegate { Invalidate(); };
		}

		public List<object> Sinks
		{
			get { return _Sinks; }
		}

		private void Raise(Action<_IATLWebSurvEvents> raise)
		{
			foreach (_IATLWebSurvEvents sink in _Sinks.ToArray())
			{
				raise(sink);
			}
		}

		public string Url
		{
			get { return _Url; }
			set
			{
				_Url = value;
				_Connected = Login();
				if (_Connected)
				{
					_Clock.Start();
				}
				Invalidate();
				int connected = _Connected ? 1 : 0;
				Raise(s => s.Connect(connected));
			}
		}

		/// <summary>
		/// Asks the camera at Url for its name with the user's login; the name is shown.
		/// </summary>
		private bool Login()
		{
			try
			{
				WebRequest request = WebRequest.Create(_Url.TrimEnd('/') + "/GetName.cgi");
				request.Credentials = new NetworkCredential(UserAccount, UserPassword);
				request.Timeout = 10000;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					string line = reader.ReadLine() ?? "";
					DeviceName = line.Substring(line.IndexOf('=') + 1).Trim();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void DisConnect()
		{
			_Connected = false;
			_Clock.Stop();
			Invalidate();
			Raise(s => s.Connect(0));
		}

		private void Picture(Graphics g, Size size)
		{
			g.Clear(_Connected ? Color.FromArgb(40, 60, 80) : Color.Black);
			if (Rotate == 1)
			{
				g.TranslateTransform(size.Width, size.Height);
				g.RotateTransform(180);
			}
			string text = _Connected
				? DeviceName + "\nChannel " + ChannelNum + "\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
				: "No video";
			using (Font font = new Font(FontFamily.GenericSansSerif, 9))
			{
				g.DrawString(text, font, Brushes.White, 6, 6);
			}
			g.ResetTransform();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Picture(e.Graphics, ClientSize);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Raise(s => s.Click());
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Raise(s => s.DBclick());
		}

		/// <summary>
		/// 1 saves DownloadNum pictures into DownloadPath, named from DownloadPrefix.
		/// </summary>
		public int Download
		{
			get { return _Download; }
			set
			{
				_Download = value;
				if (value != 1)
				{
					return;
				}
				Directory.CreateDirectory(DownloadPath);
				string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
				for (int i = 0; i < DownloadNum; i++)
				{
					using (Bitmap bmp = new Bitmap(Math.Max(Width, 320), Math.Max(Height, 240)))
					{
						using (Graphics g = Graphics.FromImage(bmp))
						{
							Picture(g, bmp.Size);
						}
						bmp.Save(Path.Combine(DownloadPath, DownloadPrefix + "_" + stamp + "_" + i + ".jpg"), ImageFormat.Jpeg);
					}
				}
			}
		}

		private void Ptz(string command)
		{
			Console.WriteLine(command + " PTZ_MODEL=" + PTZ_MODEL + " PTZ_SPEED=" + PTZ_SPEED);
		}

		public void SetPTZ_Panleft() { Ptz("SetPTZ_Panleft"); }
		public void SetPTZ_PanRight() { Ptz("SetPTZ_PanRight"); }
		public void SetPTZ_TiltDown() { Ptz("SetPTZ_TiltDown"); }
		public void SetPTZ_TiltUp() { Ptz("SetPTZ_TiltUp"); }
		public void SetPTZ_LeftUp() { Ptz("SetPTZ_LeftUp"); }
		public void SetPTZ_RightUp() { Ptz("SetPTZ_RightUp"); }
		public void SetPTZ_LeftDown() { Ptz("SetPTZ_LeftDown"); }
		public void SetPTZ_RightDown() { Ptz("SetPTZ_RightDown"); }
		public void SetPTZ_ZoomOut() { Ptz("SetPTZ_ZoomOut"); }
		public void SetPTZ_ZoomIn() { Ptz("SetPTZ_ZoomIn"); }
		public void SetPTZ_AutoPan() { Ptz("SetPTZ_AutoPan"); }
		public void SetPTZ_AutoPanStop() { Ptz("SetPTZ_AutoPanStop"); }

		// The device's own settings, users and logs are not reached through this control here;
		// nothing in the project calls these.
		public void put_User(string User, string Password) { throw new NotSupportedException(); }
		public void DelUser(string User) { throw new NotSupportedException(); }
		public void SetMail(string MailServer, string Sender, string Receiver, string Subject, string User, string Password, int CheckFlag, int Enable) { throw new NotSupportedException(); }
		public void SetFtp(int Enable, string Server, string User, string Password, string Account, string UploadPath) { throw new NotSupportedException(); }
		public void SetFactoryDefault() { throw new NotSupportedException(); }
		public string GetMyself() { throw new NotSupportedException(); }
		public void GetMSGInfo() { throw new NotSupportedException(); }
		public void SetTimeZone(string szTimeZone, int bDayLight) { throw new NotSupportedException(); }
		public void GetTimeZone(ref string pszTimeZone, ref int pbDayLight) { throw new NotSupportedException(); }
		public void SetComSetting(int COM, int COMMode, int BaudRate, int Parity, int DataBits, int StopBits, int FlowCtl) { throw new NotSupportedException(); }
		public void GetCurrentImage(ref int size, ref object image) { throw new NotSupportedException(); }
		public void GetAllUser(ref string pszAllUser) { throw new NotSupportedException(); }
		public void GetFtp(ref string pVal) { throw new NotSupportedException(); }
		public void GetMail(ref string pVal) { throw new NotSupportedException(); }
		public void GetLog(ref string pVal) { throw new NotSupportedException(); }
		public void GetCOMSetting(ref string pVal) { throw new NotSupportedException(); }

		public int Rotate { get; set; }
		public int Sharpness { get; set; }
		public int Saturation { get; set; }
		public int Contrast { get; set; }
		public int Hue { get; set; }
		public int MotionDetect { get; set; }
		public int Brightness { get; set; }
		public int UserCheck { get; set; }
		public string Version { get { return "1.0"; } }
		public int AviFrame { get; set; }
		public string AviPath { get; set; }
		public string AviPrefix { get; set; }
		public int JpgNumInAvi { get; set; }
		public int Avi { get; set; }
		public int Quality { get; set; }
		public int Resolution { get; set; }
		public int CamWidth { get; set; }
		public int CamHeight { get; set; }
		public int Resizable { get; set; }
		public string DownloadPath { get; set; }
		public string DownloadPrefix { get; set; }
		public int DownloadNum { get; set; }
		public int PTZ_SPEED { get; set; }
		public int PTZ_MODEL { get; set; }
		public string MSGServer { get; set; }
		public int MSGPort { get; set; }
		public string MSGString { get; set; }
		public int ChannelNum { get; set; }
		public int EnableMenu { get; set; }
		public int DisplayDateTime { get; set; }
		public string UserAccount { get; set; }
		public string UserPassword { get; set; }
		public string DeviceName { get; set; }
		public int DisplayFrameRate { get; set; }
		public short FrameRate { get { return 0; } }
		public int RecordOnce { get; set; }
		public int VideoMode { get; set; }
		public int ReconnectTimes { get; set; }
		public int ReconnectTimeOut { get; set; }
		public string CameraName { get; set; }
		public int BandwidthByConnection { get; set; }
		public string IPAddress { get { return _Url == null ? "" : new Uri(_Url).Host; } }
		public int HttpPort { get { return _Url == null ? 0 : new Uri(_Url).Port; } }
		public int IsShowImage { get; set; }
		public int MotionDetectSensitivity { get; set; }
		public int DisplayCameraName { get; set; }
	}
}
