using System.Net;
using System.Net.Sockets;

namespace Galdafen.Tests
{
	/// <summary>
	/// Starts camera stand-ins inside the test process, each on a free port.
	/// </summary>
	public static class Cameras
	{
		public static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public static CameraStub.Camera Start(string mac = "00-0A-0B-0C-0D-01", string model = "WS-4000", int channels = 4)
		{
			CameraStub.Camera camera = new CameraStub.Camera(FreePort(), mac, model, "Device", channels);
			camera.Start();
			// A process's first request loads the HTTP and login code, which on a cold machine can
			// outlast the programs' own 1.5 s timeout (and their message box then stops the run).
			HttpWebRequest first = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + camera.Port + "/GetName.cgi");
			first.Credentials = new NetworkCredential("root", "pass");
			first.Timeout = 60000;
			first.GetResponse().Close();
			return camera;
		}
	}
}
