/*
 * Collects a new password typed twice in masked boxes and hands it back through a StringBuilder
 * that the caller creates and keeps. The caller reads the builder only after ShowDialog returns
 * OK; on Cancel nothing is appended.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Asks for a password and its confirmation; OK puts the password into the caller's builder.
	/// </summary>
	public class FrmSetRootPass : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblConfirm;
		private mdobler.XPCommonControls.XPTextBox tbPassword;
		private mdobler.XPCommonControls.XPTextBox tbConfirm;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		private StringBuilder _Password;

		public FrmSetRootPass(ref StringBuilder password)
		{
			InitializeComponent();
			_Password = password;
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblConfirm = new System.Windows.Forms.Label();
			this.tbPassword = new mdobler.XPCommonControls.XPTextBox();
			this.tbConfirm = new mdobler.XPCommonControls.XPTextBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 36);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(72, 20);
			this.lblPassword.Text = "Password";
			// 
			// lblConfirm
			// 
			this.lblConfirm.Location = new System.Drawing.Point(8, 64);
			this.lblConfirm.Name = "lblConfirm";
			this.lblConfirm.Size = new System.Drawing.Size(72, 20);
			this.lblConfirm.Text = "Confirm";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(88, 32);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswortChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(136, 24);
			this.tbPassword.TabIndex = 0;
			// 
			// tbConfirm
			// 
			this.tbConfirm.Location = new System.Drawing.Point(88, 60);
			this.tbConfirm.Name = "tbConfirm";
			this.tbConfirm.PasswortChar = '*';
			this.tbConfirm.Size = new System.Drawing.Size(136, 24);
			this.tbConfirm.TabIndex = 1;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(88, 96);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(64, 24);
			this.tbnOK.TabIndex = 2;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// tbnCancel
			// 
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(160, 96);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(64, 24);
			this.tbnCancel.TabIndex = 3;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmSetRootPass
			// 
			this.AcceptButton = this.tbnOK;
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(240, 136);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.lblConfirm);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbConfirm);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmSetRootPass";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Password";
			this.ResumeLayout(false);
		}
		#endregion

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			// An empty first box, or any difference between the two boxes, keeps the dialog open,
			// so nothing reaches the builder.
			if (this.tbPassword.Text.Length == 0 || this.tbPassword.Text != this.tbConfirm.Text)
			{
				MessageBox.Show("The password is empty or does not match its confirmation!");
				return;
			}
			_Password.Append(this.tbPassword.Text);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
