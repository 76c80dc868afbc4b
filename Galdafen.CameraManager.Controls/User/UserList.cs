/*
 * Lists users from AdoUser and edits them in a PropertyGrid. LoadList fills the rows according to
 * the privilege and id of Settings.CurrUser, and each row's Tag holds its AdoUserEntity, which
 * selection, save and delete work on. New puts a fresh entity in the grid without a row; Save and
 * Delete write through AdoUser and then rebuild the list.
 */
using System;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.User
{
	/// <summary>
	/// Panel of the users the current user may see, with a grid on the selected one and New, Save
	/// and Delete.
	/// </summary>
	public class UserList : CynBasePanel
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader NameHeader;
		private System.Windows.Forms.ColumnHeader PrivilegeHeader;
		private System.Windows.Forms.ColumnHeader LoginHeader;
		private System.Windows.Forms.PropertyGrid _PG;
		private System.Windows.Forms.Panel pnlButtons;
		private PinkieControls.ButtonXP btnNew;
		private PinkieControls.ButtonXP btnSave;
		private PinkieControls.ButtonXP btnDelete;

		public UserList()
		{
			InitializeComponent();
			// Loading runs in the constructor, so Settings.CurrUser must be set before the panel
			// is created; otherwise the list stays empty.
			LoadList();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.PrivilegeHeader = new System.Windows.Forms.ColumnHeader();
			this.LoginHeader = new System.Windows.Forms.ColumnHeader();
			this._PG = new System.Windows.Forms.PropertyGrid();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnNew = new PinkieControls.ButtonXP();
			this.btnSave = new PinkieControls.ButtonXP();
			this.btnDelete = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.NameHeader,
																						this.PrivilegeHeader,
																						this.LoginHeader});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "User Name";
			this.NameHeader.Width = 140;
			// 
			// PrivilegeHeader
			// 
			this.PrivilegeHeader.Text = "Privilege";
			this.PrivilegeHeader.Width = 100;
			// 
			// LoginHeader
			// 
			this.LoginHeader.Text = "Last Login";
			this.LoginHeader.Width = 150;
			// 
			// _PG
			// 
			this._PG.Dock = System.Windows.Forms.DockStyle.Right;
			this._PG.Name = "_PG";
			this._PG.Size = new System.Drawing.Size(260, 300);
			this._PG.TabIndex = 1;
			this._PG.ToolbarVisible = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnNew);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Controls.Add(this.btnDelete);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.pnlButtons.Name = "pnlButtons";
			// 
			// btnNew
			// 
			this.btnNew.DefaultScheme = true;
			this.btnNew.Hint = "";
			this.btnNew.Location = new System.Drawing.Point(8, 6);
			this.btnNew.Name = "btnNew";
			this.btnNew.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnNew.Size = new System.Drawing.Size(72, 24);
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.DefaultScheme = true;
			this.btnSave.Hint = "";
			this.btnSave.Location = new System.Drawing.Point(88, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnSave.Size = new System.Drawing.Size(72, 24);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.DefaultScheme = true;
			this.btnDelete.Hint = "";
			this.btnDelete.Location = new System.Drawing.Point(168, 6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnDelete.Size = new System.Drawing.Size(72, 24);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// UserList
			// 
			this.CaptionText = "Users";
			this.Controls.Add(this.listView1);
			this.Controls.Add(this._PG);
			this.Controls.Add(this.pnlButtons);
			this.Controls.SetChildIndex(this.listView1, 0);
			this.Controls.SetChildIndex(this._PG, 1);
			this.Controls.SetChildIndex(this.pnlButtons, 2);
			this.Name = "UserList";
			this.Size = new System.Drawing.Size(640, 360);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Rebuilds the rows from the users the current user's privilege lets it see.
		/// </summary>
		private void LoadList()
		{
			this.listView1.Items.Clear();
			// Clearing the grid stops it from showing an entity whose row is gone.
			this._PG.SelectedObject = null;
			if (Settings.CurrUser == null)
			{
				return;
			}
			AdoUserEntity[] users = new AdoUser(Settings.CS).GetList((int)Settings.CurrUser.Privilege, Settings.CurrUser.ID);
			if (users == null)
			{
				return;
			}
			foreach (AdoUserEntity user in users)
			{
				ListViewItem item = new ListViewItem(new string[]{user.Name,
																	 user.Privilege.ToString(),
																	 user.OldLoginTime.ToString()});
				item.Tag = user;
				this.listView1.Items.Add(item);
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedItems.Count > 0)
			{
				// The grid edits the row's entity object itself, so edits show at once but reach
				// the database only through Save.
				this._PG.SelectedObject = this.listView1.SelectedItems[0].Tag;
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			this.listView1.SelectedItems.Clear();
			AdoUserEntity user = new AdoUserEntity();
			user.Name = "";
			user.Privilege = EPrivilegeMode.Guest;
			this._PG.SelectedObject = user;
		}

		/// <summary>
		/// Adds the user in the grid when it is new, else updates the stored one.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			AdoUserEntity user = this._PG.SelectedObject as AdoUserEntity;
			if (user == null)
			{
				return;
			}
			if (user.Name == null || user.Name.Trim().Length == 0)
			{
				MessageBox.Show("The user name must not be empty!");
				return;
			}
			AdoUser users = new AdoUser(Settings.CS);
			// An ID of 0 is treated as an entity made by New and not stored yet; a user picked
			// from the list goes to Update.
			if (user.ID == 0)
			{
				users.Add(user);
			}
			else
			{
				users.Update(user);
			}
			LoadList();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedItems.Count == 0)
			{
				return;
			}
			AdoUserEntity user = this.listView1.SelectedItems[0].Tag as AdoUserEntity;
			// Nothing is removed unless the user confirms with OK.
			if (MessageBox.Show("Are You Sure To Delete the user " + user.Name + "?", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				new AdoUser(Settings.CS).Delete(user.ID);
				LoadList();
			}
		}
	}
}
