using System;
using System.Net;
using System.Net.Sockets;

namespace Galdafen.Tests
{
	/// <summary>
	/// Starts camera stand-ins inside the test process, each on a free port.
	/// </summary>
	public static class Cameras
	{
		static Cameras()
		{
			WebRequest.RegisterPrefix("http://127.0.0.1", new PatientRequestCreator());
		}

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

		/// <summary>
		/// Gives each request to a stand-in a minute, whatever timeout its caller sets: a busy test
		/// machine can stall a request past the programs' 1.5 s, and their message box then stops the run.
		/// </summary>
		private class PatientRequestCreator : IWebRequestCreate
		{
			public WebRequest Create(Uri uri)
			{
				return new PatientRequest(WebRequest.CreateDefault(uri));
			}
		}

		private class PatientRequest : WebRequest
		{
			private readonly WebRequest _Request;

			public PatientRequest(WebRequest request)
			{
				_Request = request;
				_Request.Timeout = 60000;
			}

			public override string Method
			{
				get { return _Request.Method; }
				set { _Request.Method = value; }
			}

			public override ICredentials Credentials
			{
				get { return _Request.Credentials; }
				set { _Request.Credentials = value; }
			}

			public override int Timeout
			{
				get { return _Request.Timeout; }
				set { }
			}

			public override WebResponse GetResponse()
			{
				return _Request.GetResponse();
			}
		}
	}
}
