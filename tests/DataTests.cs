/*
 * Runs the database classes against a new database file per test, which Db.Fresh makes and points
 * the shared connection string at. Where a class is built without a string, the test still calls
 * Db.Fresh first for that effect on the setting. Expected values come partly from the schema
 * script's seed rows, such as the Admin user and the WS-4000 model. The schedule test also drives
 * the schedule dialog's OK handler, and Entity is shared with DeviceTests.
 */
using System;
using System.Data;
using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.User;
using Xunit;

namespace Galdafen.Tests
{
	public class DataTests
	{
		/// <summary>
		/// The password is the name plus "pw", so "bob" logs in with "bobpw".
		/// </summary>
		private static AdoUserEntity User(string name, EPrivilegeMode privilege)
		{
			AdoUserEntity user = new AdoUserEntity();
			user.Name = name;
			user.Password.Password = name + "pw";
			user.Privilege = privilege;
			return user;
		}

		internal static CameraEntity Entity(string mac, int channel, string name)
		{
			CameraEntity c = new CameraEntity();
			c.DeviceName = "Device";
			c.Name = name;
			c.Mac = mac;
			c.IP = "127.0.0.1";
			c.Port = 8081;
			c.Remark = "";
			c.ChannelNo = channel;
			c.Ver = "1.0";
			c.Model = "WS-4000";
			return c;
		}

		[Fact]
		public void LoginGivesThePreviousLoginAndRefusesAWrongPassword()
		{
			AdoUser users = new AdoUser(Db.Fresh());
			// A wrong password gives null rather than throwing; the Admin row and its
			// previous-login values come from the seed data.
			Assert.Null(users.Login("Admin", "wrong"));
			AdoUserEntity first = users.Login("Admin", "admin");
			Assert.Equal(EPrivilegeMode.Administrator, first.Privilege);
			Assert.Equal("Admin", first.LastLoginUserName);
			Assert.Equal(new DateTime(2000, 1, 1), first.LastLoginTime);
			users.Add(User("bob", EPrivilegeMode.Guest));
			AdoUserEntity bob = users.Login("bob", "bobpw");
			Assert.Equal("Admin", bob.LastLoginUserName);
			// The previous login bob sees is Admin's, at first.OldLoginTime; the text comparison
			// holds only to the second, since the default ToString shows no fractions.
			Assert.Equal(first.OldLoginTime.ToString(), bob.LastLoginTime.ToString());
		}

		[Fact]
		public void UsersAreKeptAndListedByPrivilege()
		{
			AdoUser users = new AdoUser(Db.Fresh());
			users.Add(User("op", EPrivilegeMode.Operator));
			users.Add(User("guest", EPrivilegeMode.Guest));
			// -1 gives all three users: the seeded Admin plus the two added.
			Assert.Equal(3, users.GetList(-1, 0).Length);
			// With 0 the test expects only the two added users, guest before op, so seen[1] is op.
			AdoUserEntity[] seen = users.GetList(0, 0);
			Assert.Equal(new[] { "guest", "op" }, Array.ConvertAll(seen, u => u.Name));
			AdoUserEntity op = seen[1];
			// 1 with op's ID narrows the list to op alone.
			Assert.Equal(new[] { "op" }, Array.ConvertAll(users.GetList(1, op.ID), u => u.Name));
			op.Privilege = EPrivilegeMode.Guest;
			op.Password.Password = "new";
			users.Update(op);
			AdoUserEntity stored = users.GetEntity(op.ID);
			Assert.Equal(EPrivilegeMode.Guest, stored.Privilege);
			Assert.Equal("new", stored.Password.Password);
			users.Delete(op.ID);
			// A deleted ID gives null, not an empty entity.
			Assert.Null(users.GetEntity(op.ID));
		}

		[Fact]
		public void CamerasAreAddedUpdatedAndDeleted()
		{
			Camera cameras = new Camera(Db.Fresh());
			cameras.Add(Entity("00-01", 0, "Front door camera"));
			CameraEntity yard = Entity("00-01", 1, "Back");
			yard.SnapshotDir = "/snaps";
			cameras.Add(yard);
			CameraEntity[] list = cameras.GetList();
			Assert.Equal(2, list.Length);
			// Names come back cut to eight characters: "Front door camera" keeps "Front do".
			Assert.Equal("Front do", list[0].Name);
			CameraEntity back = cameras.GetEntity("00-01", 1);
			Assert.Equal("/snaps", back.SnapshotDir);
			back.Name = "Yard";
			back.HasPtzControl = true;
			// The plain Update stores the name and the PTZ flag.
			cameras.Update(back);
			back.IP = "10.0.0.9";
			back.Port = 9000;
			back.Name = "ignored";
			// Update with true stores IP and Port but not the name, which stays "Yard" as the
			// asserts check.
			cameras.Update(back, true);
			CameraEntity stored = cameras.GetEntity(back.Id);
			Assert.Equal("Yard", stored.Name);
			Assert.True(stored.HasPtzControl);
			Assert.Equal("10.0.0.9", stored.IP);
			Assert.Equal(9000, stored.Port);
			cameras.SetRootPass("secret", "00-01", 1);
			// The root password is set by MAC and channel and read back through the list.
			Assert.Equal("secret", Array.Find(cameras.GetList(), c => c.Id == back.Id).RootPass);
			LayoutDetail tile = new LayoutDetail();
			// The test expects the first row to be back's despite the blank entries after the
			// comma.
			tile.CameIdList = back.Id + ", ,";
			Assert.Equal(back.Id, (int)cameras.GetList(tile).Rows[0]["ID"]);
			// A tile with no cameras gives an empty table.
			Assert.Equal(0, cameras.GetList(new LayoutDetail()).Rows.Count);
			cameras.Delete(back.Id);
			Assert.Single(cameras.GetList());
		}

		[Fact]
		public void LayoutsKeepTheirTilesInOrder()
		{
			Db.Fresh();
			CLayoutCollection layouts = new CLayoutCollection();
			// The apostrophe in the name must survive storage, as checked below.
			int id = layouts.Create("Lobby's");
			for (int i = 0; i < 3; i++)
			{
				LayoutDetail tile = new LayoutDetail();
				// Tile i holds cameras i+1 and i+10, so the third tile reads "3,12" and has Rotate
				// 2.
				tile.AddCame(i + 1);
				tile.AddCame(i + 10);
				tile.Rotate = i;
				layouts.AddLayout(tile, id);
			}
			LayoutDetail[] tiles = layouts.GetLayouts(id);
			Assert.Equal(new[] { "1,10", "2,11", "3,12" }, Array.ConvertAll(tiles, t => t.CameIdList));
			Assert.Equal(2, tiles[2].Rotate);
			Assert.Equal("Lobby's", layouts.GetDetail(id).LayoutName);
			// DeleteLayouts drops the tiles but keeps the layout, so a new tile can still be added
			// under id.
			layouts.DeleteLayouts(id);
			layouts.AddLayout(new LayoutDetail(), id);
			Assert.Single(layouts.GetLayouts(id));
			// Sets 800 on every tile of the layout; UpdateLayoutBandWidth then changes one tile by
			// its own id.
			layouts.UpdateBandWidthByCollId(id, 800);
			int tileId = layouts.GetLayouts(id)[0].Id;
			Assert.Equal(800, layouts.GetLayouts(id)[0].BandWidth);
			layouts.UpdateLayoutBandWidth(tileId, 200);
			Assert.Equal(200, layouts.GetLayouts(id)[0].BandWidth);
			layouts.Delete(id);
			// Once the layout is deleted, the lists give null rather than empty arrays and
			// GetDetail gives an entity with Id -1.
			Assert.Null(layouts.GetList());
			Assert.Null(layouts.GetLayouts(id));
			Assert.Equal(-1, layouts.GetDetail(id).Id);
		}

		[Fact]
		public void RecordingScheduleAndAlertFlagAreKept()
		{
			string cs = Db.Fresh();
			new Camera(cs).Add(Entity("00-02", 0, "Gate"));
			int cameraId = new Camera(cs).GetList()[0].Id;
			Came_Record records = new Came_Record(cs);
			Came_RecordEntity r = new Came_RecordEntity();
			r.DeviceId = cameraId;
			r.SchduleDate = new DateTime(2026, 12, 24, 20, 0, 0);
			r.SchduleTime = new DateTime(2026, 12, 24, 18, 30, 0);
			r.RecordLength = 3600;
			r.Endat = new DateTime(2026, 12, 31);
			r.RepeatType = ERepeatType.Week;
			r.RepeatLength = 1;
			r.RepeatByWeekDay = "3";
			r.RecordSavePath = "rec";
			r.FPS = 5;
			records.Save(r);
			// Saving twice covers saving over a schedule that already exists for the device; Load,
			// keyed by DeviceId, must still give the values.
			records.Save(r);
			Came_RecordEntity loaded = new Came_RecordEntity();
			loaded.DeviceId = cameraId;
			records.Load(ref loaded);
			Assert.Equal(ERepeatType.Week, loaded.RepeatType);
			Assert.Equal(r.SchduleTime, loaded.SchduleTime);
			Assert.Equal("3", loaded.RepeatByWeekDay);
			Assert.Equal(5, loaded.FPS);

			// The schedule dialog shows the stored schedule, so OK stores it unchanged: from
			// 18:30 (the time picker) for an hour, on Wednesdays.
			using (FrmCame_Record form = new FrmCame_Record())
			{
				Came_RecordEntity edit = new Came_RecordEntity();
				edit.DeviceId = cameraId;
				form.RecordEntity = edit;
				// Calls the dialog's OK handler by name, as a click would.
				ViewerTests.Call(form, "tbnOK_Click", null, EventArgs.Empty);
			}
			records.Load(ref loaded);
			Assert.Equal(3600, loaded.RecordLength);
			Assert.Equal("3", loaded.RepeatByWeekDay);
			// The alert flag starts false; it is set by MAC and channel but read by camera id.
			Assert.False(records.GetIsAlert(cameraId));
			records.SetIsAlert("00-02", 0, true);
			Assert.True(records.GetIsAlert(cameraId));
			// No camera or schedule has this id, so Load sets Id to -1.
			loaded.DeviceId = cameraId + 1;
			records.Load(ref loaded);
			Assert.Equal(-1, loaded.Id);
		}

		[Fact]
		public void FtpAndMailSettingsAreKeptPerChannel()
		{
			string cs = Db.Fresh();
			new Camera(cs).Add(Entity("00-03", 0, "A"));
			// Two channels of one MAC, so the settings must be kept per channel.
			new Camera(cs).Add(Entity("00-03", 1, "B"));
			Came_FTPDetail ftp = new Came_FTPDetail();
			ftp.Mac = "00-03";
			ftp.ChannelNo = 1;
			ftp.EnableUpload = true;
			ftp.FTPServer = "ftp.example";
			ftp.UserName = "up";
			ftp.Password = "pw";
			ftp.Account = "acct";
			ftp.UploadPath = "/in";
			Assert.True(new Came_FTP(cs).Save(ftp));
			Came_MailDetail mail = new Came_MailDetail();
			mail.Mac = "00-03";
			mail.ChannelNo = 1;
			mail.EnableSMTP = true;
			mail.SMTPServer = "smtp.example";
			mail.UserName = "mailer";
			mail.Recipent = "to@example";
			mail.CheckFlag = true;
			Assert.True(new Came_Mail(cs).Save(mail));
			Came_FTPDetail ftpBack = new Came_FTPDetail();
			ftpBack.Mac = "00-03";
			ftpBack.ChannelNo = 1;
			new Came_FTP(cs).Load(ref ftpBack);
			Assert.True(ftpBack.EnableUpload);
			Assert.Equal("ftp.example", ftpBack.FTPServer);
			Assert.Equal("/in", ftpBack.UploadPath);
			Assert.Equal("acct", ftpBack.Account);
			Came_MailDetail mailBack = new Came_MailDetail();
			mailBack.Mac = "00-03";
			mailBack.ChannelNo = 1;
			new Came_Mail(cs).Load(ref mailBack);
			Assert.True(mailBack.EnableSMTP && mailBack.CheckFlag);
			Assert.Equal("mailer", mailBack.UserName);
			Assert.Equal("to@example", mailBack.Recipent);
			// other has no channel set, and the test expects it to load none of channel 1's mail
			// settings.
			Came_MailDetail other = new Came_MailDetail();
			other.Mac = "00-03";
			new Came_Mail(cs).Load(ref other);
			Assert.False(other.EnableSMTP);
		}

		[Fact]
		public void DeviceModelsTellChannelsSerialModesAndResolutions()
		{
			Db.Fresh();
			Device device = new Device();
			Assert.Equal(4, device.GetChannelNumCountByModel("WS-4000"));
			// An unknown model gives -1 channels.
			Assert.Equal(-1, device.GetChannelNumCountByModel("unknown"));
			bool rs232 = false, rs485 = false;
			device.GetSerial(ref rs232, ref rs485, "WS-4000");
			Assert.True(rs232);
			Assert.False(rs485);
			// rs232 is still true from the last call, so this checks that an unknown model clears
			// both flags.
			device.GetSerial(ref rs232, ref rs485, "unknown");
			Assert.False(rs232 || rs485);
			Assert.True(device.GetCOMCanModifiedByModel("WS-4000"));
			Assert.False(device.GetCOMCanModifiedByModel("unknown"));
			int width = 0, height = 0;
			// PAL with field argument 1 gives 352 by 288 for this model.
			device.GetSolutionByModel("WS-4000", ref width, ref height, DeviceEntity.PalField, 1);
			Assert.Equal(352, width);
			Assert.Equal(288, height);
			// An unknown model sets width to -1.
			device.GetSolutionByModel("unknown", ref width, ref height, DeviceEntity.NtscField, 0);
			Assert.Equal(-1, width);
		}
	}
}
