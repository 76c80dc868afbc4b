/*
 * Drives the viewer form and its players against camera stubs. It checks that a saved layout fills
 * the grid with connected players, that rotation and bandwidth are kept per tile, and that the PTZ
 * panel mirrors the chosen player's model and speed. The helpers here store cameras bound to a
 * stub's MAC and port, and they reach private fields and handlers by reflection; LayoutTests uses
 * Field and Call as well.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.Viwers;
using Xunit;

namespace Galdafen.Tests
{
	public class ViewerTests
	{
		/// <summary>
		/// Stores a camera for the stub's MAC and channel with the stub's port. It then reads the
		/// camera back by that pair, because the id is assigned only on storage.
		/// </summary>
		private static int AddCamera(string cs, CameraStub.Camera device, int channel)
		{
			CameraEntity entity = DataTests.Entity(device.Mac, channel, "Cam" + channel);
			entity.Port = device.Port;
			new Camera(cs).Add(entity);
			return new Camera(cs).GetEntity(device.Mac, channel).Id;
		}

		internal static object Field(object owner, string name)
		{
			// Finds only non-public instance fields on the runtime type. A missing name makes
			// GetField return null, and GetValue then throws NullReferenceException.
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// Calls a handler or event raiser that the program reaches only through the user's input.
		/// </summary>
		internal static void Call(object owner, string name, params object[] args)
		{
			// GetMethod throws AmbiguousMatchException when the name is overloaded. Any exception
			// the handler throws arrives wrapped in TargetInvocationException.
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		private static void Click(CtlWebSurvPlayer player)
		{
			// Sends a single left click at (0, 0) to the first child control of the player's
			// OcxPlayer.
			Call(player.OcxPlayer.Controls[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		[Fact]
		public void ASavedLayoutPlaysInTheGridAndKeepsItsBandwidth()
		{
			string cs = Db.Fresh();
			CameraStub.Camera first = Cameras.Start("00-0A-0B-0C-0D-01");
			CameraStub.Camera second = Cameras.Start("00-0A-0B-0C-0D-02");
			try
			{
				CLayoutCollection layouts = new CLayoutCollection();
				int id = layouts.Create("Lobby");
				for (int i = 0; i < 4; i++)
				{
					LayoutDetail tile = new LayoutDetail();
					// Tile i gets channel i on the first stub when i is even and on the second
					// stub when odd, so ports alternate first, second, first, second. Tile 0 also
					// takes channel 3 of the second stub and rotates every 5 seconds.
					tile.AddCame(AddCamera(cs, i % 2 == 0 ? first : second, i));
					if (i == 0)
					{
						tile.AddCame(AddCamera(cs, second, 3 + i));
						tile.Rotate = 5;
					}
					layouts.AddLayout(tile, id);
				}
				using (FrmViewer viewer = new FrmViewer())
				{
					Ctl4Channel grid = (Ctl4Channel)Field(viewer, "ctl4Channel1");
					grid.Channel = ChannelType.NINE;
					grid.CameraLayout = layouts.GetDetail(id);
					CtlWebSurvPlayer[] players = grid.Controls.OfType<CtlWebSurvPlayer>().ToArray();
					// Tile 0 holds two cameras, and the other tiles hold one each.
					Assert.Equal(new[] { 2, 1, 1, 1 }, players.Select(p => p.CameraList.Count));
					Assert.All(players, p => Assert.True(p.IsConnected));
					Assert.Equal(new[] { first.Port, second.Port, first.Port, second.Port }, players.Select(p => p.OcxPlayer.HttpPort));
					Timer rotation = (Timer)Field(players[0], "timer1");
					Assert.True(rotation.Enabled);
					// Rotate is kept in seconds while the timer runs in milliseconds: 5 × 1000 =
					// 5000.
					Assert.Equal(5000, rotation.Interval);

					// The grid-wide call writes the same bandwidth to every layout row of the
					// collection. A player's own call then overwrites only that player's row.
					grid.SetBandToDB(700);
					Assert.All(layouts.GetLayouts(id), l => Assert.Equal(700, l.BandWidth));
					players[1].BandWidth = 300;
					players[1].SetBandToDB();
					Assert.Equal(new[] { 700, 300, 700, 700 }, layouts.GetLayouts(id).Select(l => l.BandWidth));

					// A click moves the PTZ panel to its player, also to the one whose TLayout row id
					// equals the collection id.
					Assert.Equal(id, players[0].CameraLayout.Id);
					players[0].OcxPlayer.PTZ_MODEL = (int)EPtz_Model.Lilin;
					players[0].OcxPlayer.PTZ_SPEED = 5;
					// Clicking player 1 first means the panel must switch back to player 0 to show
					// its values.
					Click(players[1]);
					Click(players[0]);
					ComboBox[] combos = ((CtlPtz)Field(viewer, "_Ptz")).Controls.OfType<ComboBox>().ToArray();
					// The speed box is the combo whose items include "8", and it should show
					// player 0's speed of 5.
					Assert.Equal("5", combos.Single(c => c.Items.Contains("8")).SelectedItem);
					Assert.Contains("Lilin", combos.Select(c => c.SelectedItem));
				}
			}
			finally
			{
				first.Stop();
				second.Stop();
			}
		}

		[Fact]
		public void ImageToolsDoNothingWithoutAPlayingTile()
		{
			Db.Fresh();
			using (FrmViewer viewer = new FrmViewer())
			{
				// Rotate and Snap Shot in the Image Settings tree, before any tile was chosen.
				TreeView tree = (TreeView)Field(viewer, "_ImageTree");
				// Each child of the first root node is double-clicked; the test passes only if
				// none of them throws while no tile is chosen.
				foreach (TreeNode node in tree.Nodes[0].Nodes)
				{
					tree.SelectedNode = node;
					Call(tree, "OnDoubleClick", EventArgs.Empty);
				}
				// The toolbar's snapshot, on a chosen tile that plays nothing.
				Ctl4Channel grid = (Ctl4Channel)Field(viewer, "ctl4Channel1");
				Click(grid.Controls.OfType<CtlWebSurvPlayer>().First());
				// The chosen tile has no URL, so nothing is playing.
				Assert.Null(grid.CtlPlayer.OcxPlayer.Url);
				Call(viewer, "toolBar_ButtonClick", Field(viewer, "toolBar"), new ToolBarButtonClickEventArgs((ToolBarButton)Field(viewer, "tbSnap")));
				// Download stays 0, so the snapshot did not start on the idle tile.
				Assert.Equal(0, grid.CtlPlayer.OcxPlayer.Download);
			}
		}

		[Fact]
		public void PtzPanelShowsAndSetsThePlayersModelAndSpeed()
		{
			CameraStub.Camera camera = Cameras.Start();
			try
			{
				using (Form form = new Form())
				{
					CtlWebSurvPlayer player = new CtlWebSurvPlayer();
					CtlPtz ptz = new CtlPtz();
					form.Controls.Add(player);
					form.Controls.Add(ptz);
					player.OcxPlayer.UserAccount = "root";
					player.OcxPlayer.UserPassword = "pass";
					player.OcxPlayer.Url = "http://127.0.0.1:" + camera.Port;
					ComboBox[] combos = ptz.Controls.OfType<ComboBox>().ToArray();
					// Single requires exactly one combo that holds "8", and the model box is the
					// only other combo.
					ComboBox speed = combos.Single(c => c.Items.Contains("8"));
					ComboBox model = combos.Single(c => c != speed);
					player.OcxPlayer.PTZ_SPEED = 4;
					// Assigning Player reads the speed set just before. Reassigning it after each
					// model change refreshes the model box.
					ptz.Player = player;
					Assert.Equal("4", speed.SelectedItem);
					Assert.Equal("None", model.SelectedItem);
					foreach (EPtz_Model value in Enum.GetValues(typeof(EPtz_Model)))
					{
						player.OcxPlayer.PTZ_MODEL = (int)value;
						ptz.Player = player;
						Assert.Equal(value.ToString(), model.SelectedItem);
					}
					// The reverse direction: choosing a model name writes its enum value back to
					// the player.
					foreach (EPtz_Model value in Enum.GetValues(typeof(EPtz_Model)))
					{
						model.SelectedItem = value.ToString();
						Assert.Equal((int)value, player.OcxPlayer.PTZ_MODEL);
					}
				}
			}
			finally
			{
				camera.Stop();
			}
		}
	}
}
