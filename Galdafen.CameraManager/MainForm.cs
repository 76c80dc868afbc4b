/*
 * Shows one tab page for each of the camera list, device settings, layout and user panels, each
 * docked to fill its page. Selecting the device or layout page swaps in a fresh panel. When the
 * form loads with no current user, it exits the application; otherwise it puts that user's name
 * and the last login's user name and time in the title.
 */
using System;
using System.Windows.Forms;

using Galdafen.CameraManager.Controls.Cameras;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager
{
	/// <summary>
	/// The manager's main window: one page for each of its panels.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpCameraList;
		private System.Windows.Forms.TabPage tpDevice;
		private System.Windows.Forms.TabPage tpLayout;
		private System.Windows.Forms.TabPage tpUsers;
		private CameraList cameraList1;
		private CtlDevice ctlDevice1;
		private CtlLayout ctlLayout1;
		private UserList userList1;

		public MainForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpCameraList = new System.Windows.Forms.TabPage();
			this.tpDevice = new System.Windows.Forms.TabPage();
			this.tpLayout = new System.Windows.Forms.TabPage();
			this.tpUsers = new System.Windows.Forms.TabPage();
			this.cameraList1 = new CameraList();
			this.ctlDevice1 = new CtlDevice();
			this.ctlLayout1 = new CtlLayout();
			this.userList1 = new UserList();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpCameraList);
			this.tabControl1.Controls.Add(this.tpDevice);
			this.tabControl1.Controls.Add(this.tpLayout);
			this.tabControl1.Controls.Add(this.tpUsers);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tpCameraList
			// 
			this.tpCameraList.Controls.Add(this.cameraList1);
			this.tpCameraList.Name = "tpCameraList";
			this.tpCameraList.Text = "Camera List";
			// 
			// tpDevice
			// 
			this.tpDevice.Controls.Add(this.ctlDevice1);
			this.tpDevice.Name = "tpDevice";
			this.tpDevice.Text = "Device Settings";
			// 
			// tpLayout
			// 
			this.tpLayout.Controls.Add(this.ctlLayout1);
			this.tpLayout.Name = "tpLayout";
			this.tpLayout.Text = "Layout";
			// 
			// tpUsers
			// 
			this.tpUsers.Controls.Add(this.userList1);
			this.tpUsers.Name = "tpUsers";
			this.tpUsers.Text = "Users";
			// 
			// cameraList1
			// 
			this.cameraList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cameraList1.Name = "cameraList1";
			// 
			// ctlDevice1
			// 
			this.ctlDevice1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlDevice1.Name = "ctlDevice1";
			// 
			// ctlLayout1
			// 
			this.ctlLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlLayout1.Name = "ctlLayout1";
			// 
			// userList1
			// 
			this.userList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userList1.Name = "userList1";
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.tabControl1);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Web Surv Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The device and layout panels read the stored cameras when they are made, so each visit
		/// to their page makes a new one.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.tabControl1.SelectedTab == this.tpDevice)
			{
				// Dispose also takes the old panel off its page, so the fresh panel added below is
				// the page's only child.
				this.ctlDevice1.Dispose();
				this.ctlDevice1 = new CtlDevice();
				this.ctlDevice1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.tpDevice.Controls.Add(this.ctlDevice1);
			}
			else if (this.tabControl1.SelectedTab == this.tpLayout)
			{
				this.ctlLayout1.Dispose();
				this.ctlLayout1 = new CtlLayout();
				this.ctlLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.tpLayout.Controls.Add(this.ctlLayout1);
			}
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			AdoUserEntity user = Galdafen.CameraManager.Controls.Settings.CurrUser;
			if (user == null)
			{
				// The return stops the title from being built from a null user.
				Application.Exit();
				return;
			}
			this.Text = "Web Surv Manager - " + user.Name + " (last login: " + user.LastLoginUserName +
				", " + user.LastLoginTime + ")";
		}
	}
}
