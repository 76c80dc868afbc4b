using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AxATLWEBSURVCOMLib;
using AxMCLISTLib;
using Xunit;

namespace Galdafen.Tests
{
	public class ActiveXTests
	{
		/// <summary>
		/// Adds the control to the form between BeginInit and EndInit, so its initialisation ends
		/// once it has a parent.
		/// </summary>
		private static T Hosted<T>(T control, Form form) where T : Control
		{
			((ISupportInitialize)control).BeginInit();
			form.Controls.Add(control);
			((ISupportInitialize)control).EndInit();
			return control;
		}

		[Fact]
		public void PlayerConnectsToACameraAndNotToAPortWhereNothingAnswers()
		{
			CameraStub.Camera camera = Cameras.Start();
			using (Form form = new Form())
			{
				AxATLWebSurv player = Hosted(new AxATLWebSurv(), form);
				List<int> connects = new List<int>();
				player.Connect += (s, e) => connects.Add(e.bConnect);
				player.UserAccount = "root";
				player.UserPassword = "pass";
				player.Url = "http://127.0.0.1:" + camera.Port;
				camera.Stop();
				// FreePort releases its listener, so nothing answers here; the assert expects
				// Connect with 1 and then 0, each raised before its Url setter returns.
				player.Url = "http://127.0.0.1:" + Cameras.FreePort();
				Assert.Equal(new[] { 1, 0 }, connects);
			}
		}

		[Fact]
		public void DiscoveryListsTheDevicesThatAnswer()
		{
			CameraStub.Camera first = Cameras.Start("00-0A-0B-0C-0D-01", "WS-4000");
			CameraStub.Camera second = Cameras.Start("00-0A-0B-0C-0D-02", "WS-1000", 1);
			Environment.SetEnvironmentVariable("MCLIST_DEVICES", "127.0.0.1:" + first.Port + ",127.0.0.1:" + second.Port);
			try
			{
				using (Form form = new Form())
				{
					AxMcList list = Hosted(new AxMcList(), form);
					int infos = 0;
					list.InfoComIn += (s, e) => infos++;
					list.StartUp();
					list.RefreshList();
					Assert.True(infos > 0);
					Assert.Equal(2, list.GetTotalNumber());
					// Index 1 picks the second device, as the Mac, Model and Port asserts show.
					Assert.True(list.GetAt(1));
					Assert.Equal("00-0A-0B-0C-0D-02", list.Mac);
					Assert.Equal("WS-1000", list.Model);
					Assert.Equal(second.Port, list.Port);
				}
			}
			finally
			{
				// Cleared in finally so that a failing assert does not leave the device list set
				// for later tests.
				Environment.SetEnvironmentVariable("MCLIST_DEVICES", null);
				first.Stop();
				second.Stop();
			}
		}
	}
}
