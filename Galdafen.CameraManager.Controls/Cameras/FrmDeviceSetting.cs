/*
 * Edits one device: its name, and for each channel its FTP and mail settings, plus COM settings if
 * the model allows them. The constructor builds the channel list from the model and then selects
 * channel 0. That selection loads the FTP and mail objects that btnSave_Click casts and saves.
 * Loading merges the database record for the channel with the fields read from the device. Saving
 * writes each part to the database and then to the device.
 */
using System;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// A device's settings: its name, and per channel its FTP, mail and COM settings, kept both in
	/// the database and on the device.
	/// </summary>
	public class FrmDeviceSetting : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.Label lblName;
		private mdobler.XPCommonControls.XPTextBox tbName;
		private PinkieControls.ButtonXP btnSetName;
		private System.Windows.Forms.Label lblChannel;
		private System.Windows.Forms.ComboBox cbChannel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpFtp;
		private System.Windows.Forms.TabPage tpMail;
		private System.Windows.Forms.TabPage tpCom;
		private System.Windows.Forms.PropertyGrid pgFtp;
		private System.Windows.Forms.PropertyGrid pgMail;
		private System.Windows.Forms.PropertyGrid pgCom;
		private PinkieControls.ButtonXP btnSave;
		private PinkieControls.ButtonXP tbnClose;
		private DeviceDetail _Detail;
		/// <summary>
		/// The one helper used here for model lookups and for every call to the device.
		/// </summary>
		private Device _Device = new Device();

		public FrmDeviceSetting(DeviceDetail detail)
		{
			InitializeComponent();
			_Detail = detail;
			this.Text = "Device Settings - " + detail.Mac;
			this.tbName.Text = detail.DeviceName;
			int channels = _Device.GetChannelNumCountByModel(detail.Model);
			// Math.Max keeps at least channel 0 when the model reports 0 or fewer channels. For
			// example, a count of 4 gives items 0, 1, 2 and 3.
			for (int i = 0; i < Math.Max(channels, 1); i++)
			{
				this.cbChannel.Items.Add(i);
			}
			// When the COM tab is removed, pgCom never gets a selected object, so btnSave_Click
			// sends no COM settings.
			if (!_Device.GetCOMCanModifiedByModel(detail.Model))
			{
				this.tabControl1.TabPages.Remove(this.tpCom);
			}
			else
			{
				this.pgCom.SelectedObject = _Device.GetComByCgi(detail.Ip, detail.Port);
			}
			// Must come last. Going from no selection to index 0 fires
			// cbChannel_SelectedIndexChanged, which fills pgFtp and pgMail for channel 0.
			this.cbChannel.SelectedIndex = 0;
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.tbName = new mdobler.XPCommonControls.XPTextBox();
			this.btnSetName = new PinkieControls.ButtonXP();
			this.lblChannel = new System.Windows.Forms.Label();
			this.cbChannel = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpFtp = new System.Windows.Forms.TabPage();
			this.tpMail = new System.Windows.Forms.TabPage();
			this.tpCom = new System.Windows.Forms.TabPage();
			this.pgFtp = new System.Windows.Forms.PropertyGrid();
			this.pgMail = new System.Windows.Forms.PropertyGrid();
			this.pgCom = new System.Windows.Forms.PropertyGrid();
			this.btnSave = new PinkieControls.ButtonXP();
			this.tbnClose = new PinkieControls.ButtonXP();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 36);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 20);
			this.lblName.Text = "Device Name";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(96, 32);
			this.tbName.Name = "tbName";
			this.tbName.PasswortChar = '\0';
			this.tbName.Size = new System.Drawing.Size(160, 24);
			this.tbName.TabIndex = 0;
			// 
			// btnSetName
			// 
			this.btnSetName.DefaultScheme = true;
			this.btnSetName.Hint = "Store the name and send it to the device";
			this.btnSetName.Location = new System.Drawing.Point(264, 32);
			this.btnSetName.Name = "btnSetName";
			this.btnSetName.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnSetName.Size = new System.Drawing.Size(56, 24);
			this.btnSetName.TabIndex = 1;
			this.btnSetName.Text = "Set";
			this.btnSetName.Click += new System.EventHandler(this.btnSetName_Click);
			// 
			// lblChannel
			// 
			this.lblChannel.Location = new System.Drawing.Point(8, 68);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(80, 20);
			this.lblChannel.Text = "Channel";
			// 
			// cbChannel
			// 
			this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChannel.Location = new System.Drawing.Point(96, 64);
			this.cbChannel.Name = "cbChannel";
			this.cbChannel.Size = new System.Drawing.Size(80, 24);
			this.cbChannel.TabIndex = 2;
			this.cbChannel.SelectedIndexChanged += new System.EventHandler(this.cbChannel_SelectedIndexChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpFtp);
			this.tabControl1.Controls.Add(this.tpMail);
			this.tabControl1.Controls.Add(this.tpCom);
			this.tabControl1.Location = new System.Drawing.Point(8, 96);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(400, 320);
			this.tabControl1.TabIndex = 3;
			// 
			// tpFtp
			// 
			this.tpFtp.Controls.Add(this.pgFtp);
			this.tpFtp.Name = "tpFtp";
			this.tpFtp.Text = "FTP";
			// 
			// tpMail
			// 
			this.tpMail.Controls.Add(this.pgMail);
			this.tpMail.Name = "tpMail";
			this.tpMail.Text = "Mail";
			// 
			// tpCom
			// 
			this.tpCom.Controls.Add(this.pgCom);
			this.tpCom.Name = "tpCom";
			this.tpCom.Text = "COM";
			// 
			// pgFtp
			// 
			this.pgFtp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgFtp.Name = "pgFtp";
			this.pgFtp.ToolbarVisible = false;
			// 
			// pgMail
			// 
			this.pgMail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgMail.Name = "pgMail";
			this.pgMail.ToolbarVisible = false;
			// 
			// pgCom
			// 
			this.pgCom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgCom.Name = "pgCom";
			this.pgCom.ToolbarVisible = false;
			// 
			// btnSave
			// 
			this.btnSave.DefaultScheme = true;
			this.btnSave.Hint = "Store the settings and send them to the device";
			this.btnSave.Location = new System.Drawing.Point(256, 424);
			this.btnSave.Name = "btnSave";
			this.btnSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnSave.Size = new System.Drawing.Size(72, 24);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tbnClose
			// 
			this.tbnClose.DefaultScheme = true;
			this.tbnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnClose.Hint = "";
			this.tbnClose.Location = new System.Drawing.Point(336, 424);
			this.tbnClose.Name = "tbnClose";
			this.tbnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnClose.Size = new System.Drawing.Size(72, 24);
			this.tbnClose.TabIndex = 5;
			this.tbnClose.Text = "Close";
			// 
			// FrmDeviceSetting
			// 
			this.CancelButton = this.tbnClose;
			this.ClientSize = new System.Drawing.Size(416, 460);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.btnSetName);
			this.Controls.Add(this.lblChannel);
			this.Controls.Add(this.cbChannel);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tbnClose);
			this.Name = "FrmDeviceSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnSetName_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// The device is updated before _Detail, so _Detail takes the new name only after the
			// call to SetDeviceName returns.
			_Device.SetDeviceName(_Detail.Ip, _Detail.Port, _Detail.Mac, this.tbName.Text);
			_Detail.DeviceName = this.tbName.Text;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Loads the channel's FTP and mail settings from the database, with the fields the device
		/// reports taken from the device.
		/// </summary>
		private void cbChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// The items are the boxed ints added in the constructor, so unboxing to int is valid.
			int channel = (int)this.cbChannel.SelectedItem;

			Came_FTPDetail ftp = new Came_FTPDetail();
			ftp.Mac = _Detail.Mac;
			ftp.ChannelNo = channel;
			// Load is given the record with its Mac and ChannelNo already filled in.
			new Came_FTP(Settings.CS).Load(ref ftp);
			// GetFtpByCgi takes no channel, so every channel shows the same device-side FTP fields
			// over its own database record.
			Came_FTPDetail ftpOnDevice = _Device.GetFtpByCgi(_Detail.Ip, _Detail.Port);
			ftp.EnableUpload = ftpOnDevice.EnableUpload;
			ftp.FTPServer = ftpOnDevice.FTPServer;
			ftp.UserName = ftpOnDevice.UserName;
			ftp.Password = ftpOnDevice.Password;
			ftp.Account = ftpOnDevice.Account;
			ftp.UploadPath = ftpOnDevice.UploadPath;
			this.pgFtp.SelectedObject = ftp;

			Came_MailDetail mail = new Came_MailDetail();
			mail.Mac = _Detail.Mac;
			mail.ChannelNo = channel;
			new Came_Mail(Settings.CS).Load(ref mail);
			Came_MailDetail mailOnDevice = _Device.GetMailByCgi(_Detail.Ip, _Detail.Port);
			mail.EnableSMTP = mailOnDevice.EnableSMTP;
			mail.SMTPServer = mailOnDevice.SMTPServer;
			mail.SendFrom = mailOnDevice.SendFrom;
			mail.Recipent = mailOnDevice.Recipent;
			mail.Subject = mailOnDevice.Subject;
			mail.UserName = mailOnDevice.UserName;
			mail.Password = mailOnDevice.Password;
			mail.CheckFlag = mailOnDevice.CheckFlag;
			this.pgMail.SelectedObject = mail;
			this.Cursor = Cursors.Default;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Came_COMDetail com = this.pgCom.SelectedObject as Came_COMDetail;
			// The serial check runs only while the COM tab is shown. For example, RS485 on a model
			// whose GetSerial leaves rs485 false shows a message and saves nothing.
			if (this.tabControl1.TabPages.Contains(this.tpCom) && com != null)
			{
				bool rs232 = false, rs485 = false;
				_Device.GetSerial(ref rs232, ref rs485, _Detail.Model);
				if ((com.COMPortMode == EComPortMode.RS232 && !rs232) || (com.COMPortMode == EComPortMode.RS485 && !rs485))
				{
					MessageBox.Show("This device does not support " + com.COMPortMode + "!");
					return;
				}
			}
			// Order of writes: FTP to the database and the device, then motion detection for the
			// FTP record's channel, then mail to the database and the device, and COM last.
			this.Cursor = Cursors.WaitCursor;
			Came_FTPDetail ftp = (Came_FTPDetail)this.pgFtp.SelectedObject;
			new Came_FTP(Settings.CS).Save(ftp);
			_Device.SetFtpByCgi(_Detail.Ip, _Detail.Port, ftp);
			_Device.SetMotionDetect(_Detail.Ip, _Detail.Port, ftp.ChannelNo, ftp.EnableMotionDetect);
			Came_MailDetail mail = (Came_MailDetail)this.pgMail.SelectedObject;
			new Came_Mail(Settings.CS).Save(mail);
			_Device.SetMailByCgi(_Detail.Ip, _Detail.Port, mail);
			// com is null when the COM tab was removed, so no COM settings are sent.
			if (com != null)
			{
				_Device.SetComByCgi(_Detail.Ip, _Detail.Port, com);
			}
			this.Cursor = Cursors.Default;
		}
	}
}
