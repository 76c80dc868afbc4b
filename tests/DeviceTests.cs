using System;
using System.Net;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.User;
using Galdafen.SharpPlayerLia;
using Xunit;

namespace Galdafen.Tests
{
	public class DeviceTests
	{
		[Fact]
		public void DeviceSettingsRoundTripThroughTheCamera()
		{
			string cs = Db.Fresh();
			CameraStub.Camera camera = Cameras.Start();
			try
			{
				Device device = new Device();
				Came_FTPDetail ftp = device.GetFtpByCgi("127.0.0.1", camera.Port);
				Assert.False(ftp.EnableUpload);
				ftp.EnableUpload = true;
				ftp.FTPServer = "ftp.example";
				ftp.Password = "a&b c";
				ftp.UploadPath = "/in";
				device.SetFtpByCgi("127.0.0.1", camera.Port, ftp);
				ftp = device.GetFtpByCgi("127.0.0.1", camera.Port);
				Assert.True(ftp.EnableUpload);
				Assert.Equal("ftp.example", ftp.FTPServer);
				Assert.Equal("a&b c", ftp.Password);
				Assert.Equal("/in", ftp.UploadPath);

				Came_COMDetail com = device.GetComByCgi("127.0.0.1", camera.Port);
				Assert.Equal("9600bps", com.BaudRate);
				com.COMPortMode = EComPortMode.RS485;
				com.Parity = EParity.Even;
				com.StopBits = "2";
				device.SetComByCgi("127.0.0.1", camera.Port, com);
				com = device.GetComByCgi("127.0.0.1", camera.Port);
				Assert.Equal(EComPortMode.RS485, com.COMPortMode);
				Assert.Equal(EParity.Even, com.Parity);
				// The baud rate was not changed and must come back as it was read.
				Assert.Equal("9600bps", com.BaudRate);
				Assert.Equal("2", com.StopBits);

				Came_MailDetail mail = device.GetMailByCgi("127.0.0.1", camera.Port);
				mail.EnableSMTP = true;
				mail.SMTPServer = "smtp.example";
				mail.Subject = "Door & gate";
				mail.CheckFlag = false;
				device.SetMailByCgi("127.0.0.1", camera.Port, mail);
				mail = device.GetMailByCgi("127.0.0.1", camera.Port);
				Assert.True(mail.EnableSMTP);
				Assert.False(mail.CheckFlag);
				Assert.Equal("smtp.example", mail.SMTPServer);
				Assert.Equal("Door & gate", mail.Subject);

				device.SetMotionDetect("127.0.0.1", camera.Port, 2, true);
				// Channel 2 counts from zero, so the third flag of the camera's GetData answer is
				// the one set.
				Assert.Contains("MotionDetect=0,0,1,0", camera.Answer("GetData.cgi", null));

				// SetDeviceName also renames the stored row found by the camera's MAC, so one is
				// added first; the name is then checked both on the camera and in the database.
				new Camera(cs).Add(DataTests.Entity(camera.Mac, 0, "Gate"));
				device.SetDeviceName("127.0.0.1", camera.Port, camera.Mac, "Hall");
				Assert.Equal("Hall", new SharpPlayer("127.0.0.1", camera.Port).GetDeviceName());
				Assert.Equal("Hall", device.GetList()[0].DeviceName);
			}
			finally
			{
				camera.Stop();
			}
		}

		[Fact]
		public void CameraUsersAreListedSetAndDeleted()
		{
			CameraStub.Camera camera = Cameras.Start();
			try
			{
				CameraEntity came = DataTests.Entity(camera.Mac, 0, "Gate");
				came.Port = camera.Port;
				CgiUserDetail guard = new CgiUserDetail();
				guard.UserName = "guard";
				guard.Password = "p&w=1";
				CgiUser.SetUser(came, guard);
				Assert.Equal(new[] { "root", "guard" }, Array.ConvertAll(CgiUser.GetUser(came), u => u.UserName));
				// Asked directly: a refused login would stop the run at the programs' message box.
				WebRequest login = WebRequest.Create("http://127.0.0.1:" + camera.Port + "/GetName.cgi");
				login.Credentials = new NetworkCredential("guard", "p&w=1");
				login.GetResponse().Close();
				CgiUser.Delete(came, guard);
				// Deleting guard leaves root alone.
				Assert.Single(CgiUser.GetUser(came));
			}
			finally
			{
				camera.Stop();
			}
		}
	}
}
