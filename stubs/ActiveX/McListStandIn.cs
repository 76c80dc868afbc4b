// STAND-IN for the McList ActiveX control (CLSID 10CB41BF-...), which finds devices on the LAN;
// no such control, and no device broadcast, can be had here. RefreshList asks each host:port
// listed in the environment variable MCLIST_DEVICES (separated by commas or spaces) for
// GetData.cgi and raises InfoComIn for each device that answers; GetTotalNumber counts them and
// GetAt(i) selects one, whose identity the properties read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MCLISTLib
{
	[Guid("10CB41BF-0EBE-4C5F-A637-496600F1620E")]
	public class McListStandIn : _DMcList, IActiveXEventSource
	{
		private readonly List<object> _Sinks = new List<object>();
		private readonly List<Dictionary<string, string>> _Found = new List<Dictionary<string, string>>();
		private Dictionary<string, string> _Selected = new Dictionary<string, string>();

		public List<object> Sinks
		{
			get { return _Sinks; }
		}

		public bool StartUp()
		{
			return true;
		}

		public bool CloseDown()
		{
			_Found.Clear();
			return true;
		}

		public void RefreshList()
		{
			_Found.Clear();
			string list = Environment.GetEnvironmentVariable("MCLIST_DEVICES") ?? "";
			foreach (string device in list.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Dictionary<string, string> data = Ask(device);
				if (data == null)
				{
					continue;
				}
				data["IP"] = device.Split(':')[0];
				_Found.Add(data);
				foreach (_DMcListEvents sink in _Sinks.ToArray())
				{
					sink.InfoComIn();
				}
			}
		}

		private static Dictionary<string, string> Ask(string device)
		{
			try
			{
				WebRequest request = WebRequest.Create("http://" + device + "/GetData.cgi");
				request.Timeout = 1500;
				Dictionary<string, string> data = new Dictionary<string, string>();
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						int eq = line.IndexOf('=');
						if (eq > 0)
						{
							data[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
					}
				}
				return data;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public short GetTotalNumber()
		{
			return (short)_Found.Count;
		}

		public bool GetAt(short nIndex)
		{
			if (nIndex < 0 || nIndex >= _Found.Count)
			{
				return false;
			}
			_Selected = _Found[nIndex];
			return true;
		}

		/// <summary>
		/// The real control opens its own settings dialog; there are none here.
		/// </summary>
		public void ChangeConfiguration()
		{
		}

		private string Value(string key)
		{
			string value;
			return _Selected.TryGetValue(key, out value) ? value : "";
		}

		public string DeviceName { get { return Value("Name"); } }
		public string Mac { get { return Value("Mac"); } }
		public string IP { get { return Value("IP"); } }
		public int Port { get { int port; return int.TryParse(Value("Port"), out port) ? port : 0; } }
		public string Model { get { return Value("Model"); } }
		public string Version { get { return Value("Version"); } }
	}
}
