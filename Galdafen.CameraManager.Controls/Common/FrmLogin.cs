/*
 * OK checks the typed name and password through AdoUser against the database named by Settings.CS.
 * On success it stores the returned user in the static Settings.CurrUser, which other panels such
 * as UserList read.
 */
using System;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager.Controls.Common
{
	/// <summary>
	/// Asks for user name and password; OK logs in and keeps the user in Settings.CurrUser.
	/// </summary>
	public class FrmLogin : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblPassword;
		private mdobler.XPCommonControls.XPTextBox tbUser;
		private mdobler.XPCommonControls.XPTextBox tbPassword;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;

		public FrmLogin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The caption of the dialog.
		/// </summary>
		public string ShowText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.tbUser = new mdobler.XPCommonControls.XPTextBox();
			this.tbPassword = new mdobler.XPCommonControls.XPTextBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(16, 40);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(72, 20);
			this.lblUser.Text = "User Name";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(16, 72);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(72, 20);
			this.lblPassword.Text = "Password";
			// 
			// tbUser
			// 
			this.tbUser.Location = new System.Drawing.Point(96, 36);
			this.tbUser.Name = "tbUser";
			this.tbUser.PasswortChar = '\0';
			this.tbUser.Size = new System.Drawing.Size(160, 24);
			this.tbUser.TabIndex = 0;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(96, 68);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswortChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(160, 24);
			this.tbPassword.TabIndex = 1;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(96, 108);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(72, 24);
			this.tbnOK.TabIndex = 2;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// tbnCancel
			// 
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(184, 108);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 3;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmLogin
			// 
			this.AcceptButton = this.tbnOK;
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(280, 152);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.tbUser);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.ResumeLayout(false);
		}
		#endregion

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			if (this.tbUser.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please input the user name!");
				return;
			}
			// The name is trimmed but the password is passed exactly as typed; a null result means
			// the login failed and the dialog stays open.
			AdoUserEntity user = new AdoUser(Settings.CS).Login(this.tbUser.Text.Trim(), this.tbPassword.Text);
			if (user == null)
			{
				MessageBox.Show("The user name or the password is wrong!");
				return;
			}
			Settings.CurrUser = user;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
