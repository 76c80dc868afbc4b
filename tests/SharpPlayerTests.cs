/*
 * Runs SharpPlayer against a local camera stub on its own port. The stub is stopped in finally, so
 * a failed assertion does not leave it running.
 */
using Galdafen.SharpPlayerLia;
using Xunit;

namespace Galdafen.Tests
{
	public class SharpPlayerTests
	{
		[Fact]
		public void NamesReadBackAsTheyAreSet()
		{
			CameraStub.Camera camera = Cameras.Start();
			try
			{
				SharpPlayer player = new SharpPlayer("127.0.0.1", camera.Port);
				player.SetDeviceName("Front Door Cam");
				player.SetCameraName(2, "Garage");
				// The device name reads back cut to its first eight characters, while the unset
				// channel 0 reads Camera1.
				Assert.Equal("Front Do", player.GetDeviceName());
				Assert.Equal("Garage", player.GetCameraName(2));
				Assert.Equal("Camera1", player.GetCameraName(0));
			}
			finally
			{
				camera.Stop();
			}
		}

		[Fact]
		public void AUserThatSetUserAddsCanLogIn()
		{
			CameraStub.Camera camera = Cameras.Start();
			try
			{
				new SharpPlayer("127.0.0.1", camera.Port).SetUser("guard", "s3cret");
				// The four-argument constructor logs in with the account that SetUser has just
				// added.
				SharpPlayer guard = new SharpPlayer("guard", "s3cret", "127.0.0.1", camera.Port);
				Assert.Equal("Device", guard.GetDeviceName());
			}
			finally
			{
				camera.Stop();
			}
		}
	}
}
