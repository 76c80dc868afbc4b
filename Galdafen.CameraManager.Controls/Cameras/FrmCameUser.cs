/*
 * Manages the users stored on one camera's device. The list is filled from CgiUser.GetUser, and
 * picking an entry copies its name into the user box. Set sends the typed name and password
 * through CgiUser.SetUser, and Delete sends the selected name through CgiUser.Delete. After each
 * change the list is reloaded from the device, so it shows what the device reports rather than
 * what was typed.
 */
using System;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// The users of a camera's device: adds a user or sets a password, and deletes one.
	/// </summary>
	public class FrmCameUser : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.ListBox lbUsers;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblPassword;
		private mdobler.XPCommonControls.XPTextBox tbUser;
		private mdobler.XPCommonControls.XPTextBox tbPassword;
		private PinkieControls.ButtonXP btnSet;
		private PinkieControls.ButtonXP btnDelete;
		private PinkieControls.ButtonXP tbnClose;
		/// <summary>
		/// The camera whose device is read and changed. It is set in the constructor before
		/// LoadUsers runs.
		/// </summary>
		private CameraEntity _Camera;

		public FrmCameUser(CameraEntity camera)
		{
			InitializeComponent();
			_Camera = camera;
			this.Text = "Camera Users - " + camera.DeviceName;
			LoadUsers();
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lbUsers = new System.Windows.Forms.ListBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.tbUser = new mdobler.XPCommonControls.XPTextBox();
			this.tbPassword = new mdobler.XPCommonControls.XPTextBox();
			this.btnSet = new PinkieControls.ButtonXP();
			this.btnDelete = new PinkieControls.ButtonXP();
			this.tbnClose = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lbUsers
			// 
			this.lbUsers.Location = new System.Drawing.Point(8, 32);
			this.lbUsers.Name = "lbUsers";
			this.lbUsers.Size = new System.Drawing.Size(136, 160);
			this.lbUsers.TabIndex = 0;
			this.lbUsers.SelectedIndexChanged += new System.EventHandler(this.lbUsers_SelectedIndexChanged);
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(152, 36);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(64, 20);
			this.lblUser.Text = "User";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(152, 68);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(64, 20);
			this.lblPassword.Text = "Password";
			// 
			// tbUser
			// 
			this.tbUser.Location = new System.Drawing.Point(224, 32);
			this.tbUser.Name = "tbUser";
			this.tbUser.PasswortChar = '\0';
			this.tbUser.Size = new System.Drawing.Size(128, 24);
			this.tbUser.TabIndex = 1;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(224, 64);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswortChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(128, 24);
			this.tbPassword.TabIndex = 2;
			// 
			// btnSet
			// 
			this.btnSet.DefaultScheme = true;
			this.btnSet.Hint = "Add the user or set its password";
			this.btnSet.Location = new System.Drawing.Point(224, 100);
			this.btnSet.Name = "btnSet";
			this.btnSet.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnSet.Size = new System.Drawing.Size(60, 24);
			this.btnSet.TabIndex = 3;
			this.btnSet.Text = "Set";
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.DefaultScheme = true;
			this.btnDelete.Hint = "Delete the selected user";
			this.btnDelete.Location = new System.Drawing.Point(292, 100);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnDelete.Size = new System.Drawing.Size(60, 24);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// tbnClose
			// 
			this.tbnClose.DefaultScheme = true;
			this.tbnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnClose.Hint = "";
			this.tbnClose.Location = new System.Drawing.Point(292, 168);
			this.tbnClose.Name = "tbnClose";
			this.tbnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnClose.Size = new System.Drawing.Size(60, 24);
			this.tbnClose.TabIndex = 5;
			this.tbnClose.Text = "Close";
			// 
			// FrmCameUser
			// 
			this.CancelButton = this.tbnClose;
			this.ClientSize = new System.Drawing.Size(368, 208);
			this.Controls.Add(this.lbUsers);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.tbUser);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.tbnClose);
			this.Name = "FrmCameUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		private void LoadUsers()
		{
			// Clearing first means a null result from GetUser leaves an empty list instead of
			// stale names.
			this.lbUsers.Items.Clear();
			CgiUserDetail[] users = CgiUser.GetUser(_Camera);
			if (users == null)
			{
				return;
			}
			foreach (CgiUserDetail user in users)
			{
				this.lbUsers.Items.Add(user.UserName);
			}
		}

		private void lbUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lbUsers.SelectedItem != null)
			{
				this.tbUser.Text = this.lbUsers.SelectedItem.ToString();
			}
		}

		private void btnSet_Click(object sender, System.EventArgs e)
		{
			// Only the name is trimmed and checked. The password is sent exactly as typed, and may
			// be empty.
			if (this.tbUser.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please input the user name!");
				return;
			}
			CgiUserDetail detail = new CgiUserDetail();
			detail.UserName = this.tbUser.Text.Trim();
			detail.Password = this.tbPassword.Text;
			CgiUser.SetUser(_Camera, detail);
			LoadUsers();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Deletion uses the selected list entry, not the text in the user box.
			if (this.lbUsers.SelectedItem == null)
			{
				return;
			}
			CgiUserDetail detail = new CgiUserDetail();
			detail.UserName = this.lbUsers.SelectedItem.ToString();
			CgiUser.Delete(_Camera, detail);
			LoadUsers();
		}
	}
}
