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
			return camera;
		}
	}
}
