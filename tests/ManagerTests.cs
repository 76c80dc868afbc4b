/*
 * Checks that the camera and user list panels and the main form's device tab fill their ListView
 * from the database that Db.Fresh() prepares. Tests that log in set the static Settings.CurrUser
 * and clear it in finally, so later tests do not run as that user.
 */
using System.Linq;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.User;
using Xunit;

namespace Galdafen.Tests
{
	public class ManagerTests
	{
		private static ListView List(Control panel)
		{
			// Single throws unless the panel holds exactly one ListView among its direct children.
			return panel.Controls.OfType<ListView>().Single();
		}

		[Fact]
		public void CameraListShowsTheStoredCameras()
		{
			string cs = Db.Fresh();
			new Camera(cs).Add(DataTests.Entity("00-01", 0, "Gate"));
			new Camera(cs).Add(DataTests.Entity("00-02", 0, "Yard"));
			using (CameraList list = new CameraList())
			{
				// The second column holds each camera's MAC, listed in the order the cameras were
				// stored.
				Assert.Equal(new[] { "00-01", "00-02" }, List(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			}
		}

		[Fact]
		public void DeviceSettingsListsACameraStoredAfterTheManagerStarted()
		{
			string cs = Db.Fresh();
			Settings.CurrUser = new AdoUser(cs).Login("Admin", "admin");
			try
			{
				using (CameraManager.MainForm form = new CameraManager.MainForm())
				{
					form.Show();
					// The camera is stored after the form is shown, so the assertion holds only if
					// the tab reads the database after start-up.
					new Camera(cs).Add(DataTests.Entity("00-01", 0, "Gate"));
					TabControl tabs = form.Controls.OfType<TabControl>().Single();
					tabs.SelectedIndex = 1;
					Assert.Equal(new[] { "00-01" }, List(tabs.SelectedTab.Controls[0]).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				}
			}
			finally
			{
				Settings.CurrUser = null;
			}
		}

		[Fact]
		public void UserListShowsWhatThePrivilegeAllows()
		{
			string cs = Db.Fresh();
			AdoUser users = new AdoUser(cs);
			AdoUserEntity guest = new AdoUserEntity();
			guest.Name = "guest";
			guest.Privilege = EPrivilegeMode.Guest;
			users.Add(guest);
			try
			{
				Settings.CurrUser = users.Login("Admin", "admin");
				using (UserList list = new UserList())
				{
					// With Admin logged in, only the guest row is expected; the logged-in Admin
					// does not appear.
					Assert.Equal(new[] { "guest" }, List(list).Items.Cast<ListViewItem>().Select(i => i.Text));
				}
			}
			finally
			{
				Settings.CurrUser = null;
			}
		}
	}
}
