/*
 * Checks the camera layout controls by calling their own event handlers directly. It verifies that
 * each grid type places its tiles row by row inside a padded client area, and that cameras dropped
 * on a tile become the comma-separated id list a layout row stores. It also verifies that
 * switching the grid with unsaved changes saves the layout first. Each test starts from
 * Db.Fresh(), and protected or private members are reached through the reflection helpers in
 * ViewerTests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.Viwers;
using Xunit;

namespace Galdafen.Tests
{
	public class LayoutTests
	{
		[Fact]
		public void GridsPlaceTheirTilesRowByRowAndThirteenWidensTheFirst()
		{
			Db.Fresh();
			using (CtlCameraLayoutPanel panel = new CtlCameraLayoutPanel())
			{
				panel.ClientSize = new Size(416, 336);
				foreach (ChannelType type in new[] { ChannelType.FOUR, ChannelType.NINE, ChannelType.THIRTEEN, ChannelType.SIXTEEN })
				{
					panel.Channel = type;
					// FOUR is a 2×2 lattice and NINE is 3×3; THIRTEEN and SIXTEEN both use 4×4
					// cells.
					int side = type == ChannelType.FOUR ? 2 : type == ChannelType.NINE ? 3 : 4;
					// Tiles fill the 400×320 area left inside an 8-pixel margin, with 5-pixel gaps
					// between columns and 4-pixel gaps between rows. For SIXTEEN, w = (400 - 15) /
					// 4 = 96 and h = (320 - 12) / 4 = 77, so tile 5 sits at (8 + 101, 8 + 81).
					int w = (400 - 5 * (side - 1)) / side, h = (320 - 4 * (side - 1)) / side;
					int cell = 0;
					// Controls are expected in row-major order, and cell advances with i. Cell can
					// run ahead of i when the THIRTEEN layout skips covered cells, and that offset
					// is kept for the rest of the loop.
					for (int i = 0; i < panel.Controls.Count; i++, cell++)
					{
						Rectangle expected = new Rectangle(8 + cell % side * (w + 5), 8 + cell / side * (h + 4), w, h);
						if (type == ChannelType.THIRTEEN)
						{
							if (i == 0)
							{
								// The first THIRTEEN tile spans two cells each way plus the gap
								// between them: 2 × 96 + 5 = 197 wide by 2 × 77 + 4 = 158 high.
								expected.Size = new Size(2 * w + 5, 2 * h + 4);
							}
							// Cells 1, 4 and 5 lie under the wide tile, so later tiles move past
							// them while keeping the w×h size. Control 1 lands in cell 2, control
							// 3 in cell 6 and control 12 in cell 15, which gives 13 tiles.
							while (i > 0 && (cell == 1 || cell == 4 || cell == 5))
							{
								cell++;
								expected.Location = new Point(8 + cell % side * (w + 5), 8 + cell / side * (h + 4));
							}
						}
						Assert.Equal(expected, panel.Controls[i].Bounds);
					}
					Assert.Equal(type == ChannelType.THIRTEEN ? 13 : side * side, panel.Controls.Count);
				}
			}
		}

		/// <summary>
		/// Simulates dragging a camera that carries only its id onto a tile. It calls the tile's
		/// protected OnDragDrop with a CameraDropEventArgs wrapped in a DataObject, so no mouse or
		/// drag loop is needed.
		/// </summary>
		private static void Drop(Control tile, int cameraId)
		{
			CameraEntity camera = new CameraEntity();
			camera.Id = cameraId;
			DragEventArgs e = new DragEventArgs(new DataObject(new CameraDropEventArgs(camera)), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			ViewerTests.Call(tile, "OnDragDrop", e);
		}

		[Fact]
		public void DroppedCamerasAreWhatTheTileSaves()
		{
			Db.Fresh();
			CLayoutCollection layouts = new CLayoutCollection();
			int id = layouts.Create("Hall");
			using (Panel parent = new Panel())
			{
				CtlLayout_ATLWebSurv tile = new CtlLayout_ATLWebSurv();
				parent.Controls.Add(tile);
				int changes = 0;
				tile.CamerasStatusChanged += (s, e) => changes++;
				Drop(tile, 3);
				Drop(tile, 7);
				layouts.AddLayout(tile.CameraLayout, id);
				tile.Clear();
				layouts.AddLayout(tile.CameraLayout, id);
				// Each of the two drops and the Clear raises CamerasStatusChanged once.
				Assert.Equal(3, changes);
				// Rows come back in save order: first the ids in drop order, then an empty list
				// after Clear.
				Assert.Equal(new[] { "3,7", "" }, System.Array.ConvertAll(layouts.GetLayouts(id), l => l.CameIdList));

				string xml = "<cameras rotatetime=\"5\"><camera mac=\"00-01\" channel=\"1\" ip=\"10.0.0.2\" port=\"80\" rootpass=\"pw\" PtzControl=\"True\" SnapshotDir=\"/snaps\" /></cameras>";
				tile.XmlDes = xml;
				Assert.Equal(xml, tile.XmlDes);
			}
		}

		[Fact]
		public void SavingBeforeAGridSwitchStoresTheLayoutThenSwitches()
		{
			Db.Fresh();
			using (Form form = new Form())
			using (Timer answer = new Timer())
			{
				CtlLayoutTabControl editor = new CtlLayoutTabControl();
				form.Controls.Add(editor);
				form.Show();
				CtlCameraLayoutPanel panel = (CtlCameraLayoutPanel)ViewerTests.Field(editor, "ctlCameraLayoutPanel1");
				Drop(panel.Controls[0], 3);
				// Yes to "save modifies?", then the name "Hall" for the new layout.
				answer.Interval = 100;
				// ShowDialog blocks this thread in a nested message loop, but a Windows Forms
				// timer still ticks there, so it answers each modal dialog as it appears. A tick
				// with no modal form open does nothing.
				answer.Tick += (s, e) =>
				{
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						if (dialog is FrmLayoutName)
						{
							((TextBox)ViewerTests.Field(dialog, "tbName")).Text = "Hall";
							ViewerTests.Call(dialog, "tbnOK_Click", null, EventArgs.Empty);
						}
						else
						{
							dialog.DialogResult = DialogResult.Yes;
						}
					}
				};
				answer.Start();
				ToolBar bar = (ToolBar)ViewerTests.Field(editor, "toolBar1");
				// Pressing the second toolbar button is expected to leave the grid on NINE once
				// the save prompts are answered.
				ViewerTests.Call(editor, "toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[1]));
				Assert.Equal("Hall", new CLayoutCollection().GetList().Single().LayoutName);
				Assert.Equal(ChannelType.NINE, panel.Channel);
			}
		}
	}
}
