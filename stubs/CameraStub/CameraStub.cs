// STAND-IN for a network camera device (video server), which cannot be had here.
// An HTTP server on 127.0.0.1, one device per process, keeping its state in memory. It asks for
// HTTP Basic login against its own user list (root/pass at first) and answers the CGI calls the
// project makes with "key=value" lines ending in "\n", as the project's parsers read them.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;

namespace CameraStub
{
	/// <summary>
	/// One camera device: its identity, settings and users, served over HTTP.
	/// </summary>
	public class Camera
	{
		private readonly HttpListener _Listener = new HttpListener();
		private readonly object _Lock = new object();
		private readonly Dictionary<string, string> _Users = new Dictionary<string, string>();
		private readonly string[] _CameraNames;
		private readonly bool[] _MotionDetect;
		private readonly Dictionary<string, string> _Ftp = new Dictionary<string, string>();
		private readonly Dictionary<string, string> _Mail = new Dictionary<string, string>();
		private readonly Dictionary<string, string> _Com = new Dictionary<string, string>();

		public int Port;
		public string Mac;
		public string Model;
		public string DeviceName;
		public string Version = "1.0";

		public Camera(int port, string mac, string model, string deviceName, int channels)
		{
			Port = port;
			Mac = mac;
			Model = model;
			DeviceName = deviceName;
			_Users["root"] = "pass";
			_CameraNames = new string[channels];
			_MotionDetect = new bool[channels];
			for (int i = 0; i < channels; i++)
			{
				_CameraNames[i] = "Camera" + (i + 1);
			}
			Fill(_Ftp, "Enable=0", "FtpServer=", "User=", "Pass=", "Account=", "UploadPath=");
			Fill(_Mail, "Enable=0", "MailServer=", "Sender=", "Receiver=", "Subject=", "User=", "PassWord=", "CheckFlag=0");
			Fill(_Com, "COM=1", "Mode=232", "BaudRate=9600", "Parity=0", "DataBits=8", "StopBits=1", "FlowCtl=0");
		}

		private static void Fill(Dictionary<string, string> map, params string[] pairs)
		{
			foreach (string pair in pairs)
			{
				string[] kv = pair.Split('=');
				map[kv[0]] = kv[1];
			}
		}

		public void Start()
		{
			_Listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
			// Basic only reads a login that a request sends; Handle itself answers one without it with the
			// challenge, except the identity (GetData.cgi), which is open to discovery.
			_Listener.AuthenticationSchemeSelectorDelegate = r =>
				r.Headers["Authorization"] == null ? AuthenticationSchemes.Anonymous : AuthenticationSchemes.Basic;
			_Listener.Realm = "camera";
			_Listener.Start();
			Thread t = new Thread(Serve);
			t.IsBackground = true;
			t.Start();
		}

		public void Stop()
		{
			_Listener.Close();
		}

		private void Serve()
		{
			while (_Listener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = _Listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(ctx);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex.Message);
				}
			}
		}

		private void Handle(HttpListenerContext ctx)
		{
			HttpListenerResponse res = ctx.Response;
			res.KeepAlive = false;
			HttpListenerBasicIdentity id = ctx.User == null ? null : ctx.User.Identity as HttpListenerBasicIdentity;
			string body;
			lock (_Lock)
			{
				string pass;
				if (ctx.Request.Url.AbsolutePath != "/GetData.cgi" && (id == null || !_Users.TryGetValue(id.Name, out pass) || pass != id.Password))
				{
					res.StatusCode = 401;
					res.AddHeader("WWW-Authenticate", "Basic realm=\"camera\"");
					res.Close();
					return;
				}
				body = Answer(ctx.Request.Url.AbsolutePath.TrimStart('/'), ctx.Request.QueryString);
			}
			if (body == null)
			{
				res.StatusCode = 404;
				body = "";
			}
			byte[] bytes = new UTF8Encoding(false).GetBytes(body);
			res.ContentLength64 = bytes.Length;
			res.OutputStream.Write(bytes, 0, bytes.Length);
			res.Close();
		}

		/// <summary>
		/// The reply to one CGI call, or null for an unknown one.
		/// </summary>
		public string Answer(string cgi, NameValueCollection q)
		{
			switch (cgi)
			{
				case "GetName.cgi":
					return "Name=" + DeviceName + "\n";
				case "SetName.cgi":
					DeviceName = q["CameraName"];
					return "";
				case "GetCameraName.cgi":
					return "CameraName=" + _CameraNames[int.Parse(q["Camera"])] + "\n";
				case "SetCameraName.cgi":
					_CameraNames[int.Parse(q["Camera"])] = q["CameraName"];
					return "";
				case "GetFtp.cgi":
					return Lines(_Ftp);
				case "SetFtp.cgi":
					Store(_Ftp, q);
					return "";
				case "GetMail.cgi":
					return Lines(_Mail);
				case "SetMail.cgi":
					Store(_Mail, q);
					return "";
				case "GetCOM.cgi":
					return Lines(_Com);
				case "SetCOM.cgi":
					Store(_Com, q);
					if (q["ComMode"] != null)
					{
						_Com["Mode"] = q["ComMode"].Trim();
					}
					return "";
				case "GetUser.cgi":
					return string.Join("\n", new List<string>(_Users.Keys).ToArray());
				case "SetUser.cgi":
					_Users[q["User"]] = q["Pass"];
					return "";
				case "DelUser.cgi":
					_Users.Remove(q["User"]);
					return "";
				case "SetMotionDetect.cgi":
					_MotionDetect[int.Parse(q["Camera"])] = Flag(q["Enable"]) == "1";
					return "";
				case "GetData.cgi":
					string motion = "";
					foreach (bool on in _MotionDetect)
					{
						motion += (motion.Length == 0 ? "" : ",") + (on ? "1" : "0");
					}
					return "Mac=" + Mac + "\nModel=" + Model + "\nName=" + DeviceName + "\nVersion=" + Version +
						"\nPort=" + Port + "\nMotionDetect=" + motion + "\n";
				default:
					return null;
			}
		}

		/// <summary>
		/// Keeps the values sent for the keys this setting has; on/off values are kept as 1 or 0.
		/// </summary>
		private static void Store(Dictionary<string, string> map, NameValueCollection q)
		{
			foreach (string key in new List<string>(map.Keys))
			{
				string value = q[key];
				if (value == null)
				{
					continue;
				}
				value = value.Trim();
				map[key] = key == "Enable" || key == "CheckFlag" ? Flag(value) : value;
			}
		}

		private static string Flag(string value)
		{
			value = (value ?? "").Trim().ToLower();
			return value == "" || value == "0" || value == "false" ? "0" : "1";
		}

		private static string Lines(Dictionary<string, string> map)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in map)
			{
				sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
			}
			return sb.ToString();
		}

		/// <summary>
		/// CameraStub [--port 8081] [--mac 00-0A-0B-0C-0D-01] [--model WS-4000] [--name Camera] [--channels 4]
		/// </summary>
		public static void Main(string[] args)
		{
			Dictionary<string, string> opt = new Dictionary<string, string>();
			Fill(opt, "--port=8081", "--mac=00-0A-0B-0C-0D-01", "--model=WS-4000", "--name=Camera", "--channels=4");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (!opt.ContainsKey(args[i]))
				{
					Console.Error.WriteLine("unknown option " + args[i]);
					Environment.Exit(2);
				}
				opt[args[i]] = args[i + 1];
			}
			Camera camera = new Camera(int.Parse(opt["--port"]), opt["--mac"], opt["--model"], opt["--name"], int.Parse(opt["--channels"]));
			camera.Start();
			Console.WriteLine("camera stand-in " + camera.Mac + " (" + camera.Model + ") on http://127.0.0.1:" + camera.Port + "/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
