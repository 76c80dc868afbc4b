/*
 * A camera property dialog that shows a camera object in a PropertyGrid and either adds it or
 * updates it in storage when OK is pressed. Setting PropertyObject switches the form to edit mode,
 * so a caller that wants add mode with a prefilled object must set IsAddNew to true afterwards.
 * After a successful save, the camera name is pushed to the device, logging in as root. The
 * record, password and detection buttons all act on the grid's selected object. The record and
 * password buttons do nothing in add mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Blue.Windows.Controls;
using Galdafen.SharpPlayerLia;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// FrmCameraProperty 的摘要说明。
	/// </summary>
    public class FrmCameraProperty : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.PropertyGrid _PG;
		private  PinkieControls.ButtonXP tbnCancel;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP btnPassword;
		private PinkieControls.ButtonXP btnRecord;
		private PinkieControls.ButtonXP btnDetect;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private object _PropertyObject;
		/// <summary>
		/// Starts in add mode; the PropertyObject setter and IsAddNew are the only ways to change
		/// it.
		/// </summary>
		private bool _IsAddNew = true;
        public object PropertyObject
        {
            get { return _PropertyObject; }
            set
            {
                _IsAddNew = false;
                _PropertyObject = value;
            }
        }
		public FrmCameraProperty()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this._PG = new System.Windows.Forms.PropertyGrid();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.btnPassword = new PinkieControls.ButtonXP();
			this.btnRecord = new PinkieControls.ButtonXP();
			this.btnDetect = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// _PG
			// 
			this._PG.CommandsBackColor = System.Drawing.Color.White;
			this._PG.CommandsVisibleIfAvailable = true;
			this._PG.LargeButtons = false;
			this._PG.LineColor = System.Drawing.SystemColors.ScrollBar;
			this._PG.Location = new System.Drawing.Point(8, 64);
			this._PG.Name = "_PG";
			this._PG.Size = new System.Drawing.Size(344, 368);
			this._PG.TabIndex = 0;
			this._PG.Text = "propertyGrid1";
			this._PG.ViewBackColor = System.Drawing.Color.White;
			this._PG.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// tbnCancel
			// 
			this.tbnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(248, 440);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(64, 24);
			this.tbnCancel.TabIndex = 48;
			this.tbnCancel.Text = "Cancel";
			// 
			// tbnOK
			// 
			this.tbnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(168, 440);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(64, 24);
			this.tbnOK.TabIndex = 47;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// btnPassword
			// 
			this.btnPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnPassword.DefaultScheme = true;
			this.btnPassword.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPassword.Hint = "";
			this.btnPassword.Location = new System.Drawing.Point(160, 32);
			this.btnPassword.Name = "btnPassword";
			this.btnPassword.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnPassword.Size = new System.Drawing.Size(128, 24);
			this.btnPassword.TabIndex = 53;
			this.btnPassword.Text = "Set Root Password";
			this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
			// 
			// btnRecord
			// 
			this.btnRecord.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnRecord.DefaultScheme = true;
			this.btnRecord.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRecord.Hint = "";
			this.btnRecord.Location = new System.Drawing.Point(16, 32);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnRecord.Size = new System.Drawing.Size(128, 24);
			this.btnRecord.TabIndex = 54;
			this.btnRecord.Text = "Recorder Settings";
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			// 
			// btnDetect
			// 
			this.btnDetect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnDetect.DefaultScheme = true;
			this.btnDetect.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDetect.Hint = "";
			this.btnDetect.Location = new System.Drawing.Point(32, 440);
			this.btnDetect.Name = "btnDetect";
			this.btnDetect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnDetect.Size = new System.Drawing.Size(112, 24);
			this.btnDetect.TabIndex = 55;
			this.btnDetect.Text = "Auto Detection";
			this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
			// 
			// FrmCameraProperty
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(376, 488);
			this.Controls.Add(this.btnDetect);
			this.Controls.Add(this.btnRecord);
			this.Controls.Add(this.btnPassword);
			this.Controls.Add(this.tbnCancel);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this._PG);
			this.Name = "FrmCameraProperty";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmCameraProperty";
			this.Load += new System.EventHandler(this.FrmCameraProperty_Load);
			this.ResumeLayout(false);

		}
		#endregion

        private void FrmCameraProperty_Load(object sender, System.EventArgs e)
        {
            // With no object supplied, the grid is left with nothing selected.
            if (this._PropertyObject != null)
            {
                this._PG.SelectedObject = _PropertyObject;
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (_IsAddNew)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            Came_RecordEntity entRecord = new Came_RecordEntity();
            // The grid's selected object must be a CameraEntity here; its Id and ChannelNo key the
            // recorder settings.
            CameraEntity cameraEntity = this._PG.SelectedObject as CameraEntity;

            entRecord.DeviceId = cameraEntity.Id;
            entRecord.ChannelNum = cameraEntity.ChannelNo;
            FrmCame_Record frmRecord = new FrmCame_Record();
            frmRecord.RecordEntity = entRecord;
            Cursor = Cursors.Default;
            frmRecord.ShowDialog(this);
        }

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			// Add mode inserts a new record and edit mode updates the existing one. Both paths
			// connect with the shared Settings.CS.
			if(_IsAddNew)
			{
				Camera camera = new Camera( Settings.CS );
				try
                {
                    CameraEntity cameraEntity = this._PG.SelectedObject as CameraEntity;
                    // A null Remark is replaced with an empty string before the record is stored.
                    if (cameraEntity.Remark == null) cameraEntity.Remark = "";
					camera.Add( this._PG.SelectedObject as CameraEntity);
                    // The device update runs only after storage succeeds. If it throws, the
                    // message is shown and the dialog stays open, even though the record is
                    // already saved.
                    UpdateCameraByCgi();
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch(Exception exp)
				{
					MessageBox.Show(  exp.Message );
				}
			}
			else
			{
				Camera camera = new Camera( Settings.CS );
				try
				{
					camera.Update( this._PG.SelectedObject as CameraEntity);
                    UpdateCameraByCgi();
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch(Exception exp)
				{
                    MessageBox.Show(exp.Message);
				}
			}
		}

        /// <summary>
        /// Sends the camera's name to its device, logging in as root.
        /// </summary>
        private void UpdateCameraByCgi()
        {
            CameraEntity cameraEntity = this._PG.SelectedObject as CameraEntity;
            // An empty or null root password falls back to a fixed default login.
            string rootPass = cameraEntity.RootPass == null || cameraEntity.RootPass.Length == 0 ? "pass" : cameraEntity.RootPass;
            SharpPlayer player = new SharpPlayer("root", rootPass, cameraEntity.IP, cameraEntity.Port);
            player.SetCameraName(cameraEntity.ChannelNo, cameraEntity.Name);
        }

		private void btnPassword_Click(object sender, System.EventArgs e)
		{
			if(this._IsAddNew) return;
			this.Cursor = Cursors.WaitCursor;
			CameraEntity enty = (CameraEntity)this._PG.SelectedObject;
			System.Text.StringBuilder password = new System.Text.StringBuilder();
			// The dialog writes the new password into the StringBuilder passed by ref, which is
			// read only after OK.
			FrmSetRootPass frm = new FrmSetRootPass(ref password);
			this.Cursor = Cursors.Default;
			if (frm.ShowDialog() == DialogResult.OK)
			{
                Cursor = Cursors.WaitCursor;
				Camera camera = new Camera( Settings.CS );
				// The password is saved through Camera, then sent to the device as the root user.
				// It is also copied into the entity, so a later UpdateCameraByCgi logs in with the
				// new password.
				camera.SetRootPass(password.ToString() ,enty.Mac ,enty.ChannelNo);
                User.CgiUserDetail detail = new User.CgiUserDetail();
                detail .UserName = "root";
                detail.Password = password.ToString();
                User.CgiUser.SetUser(enty, detail);
                enty.RootPass = password.ToString();
                Cursor = Cursors.Default ;
			}
		}

		private void btnDetect_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			CameraEntity  enty =  this._PG.SelectedObject as CameraEntity;
            // Detection needs an address, so a blank IP or a Port of zero or less stops here and
            // restores the cursor.
            if (enty.IP == null || enty.IP.Trim().Length == 0 || enty.Port <= 0)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("You should input IP and Port property first !");
				return;
			}
			// Connects without credentials, unlike UpdateCameraByCgi.
			SharpPlayer player = new SharpPlayer( enty.IP , enty.Port );
            try
            {
                enty.DeviceName = player.GetDeviceName();
                enty.Name = player.GetCameraName(enty.ChannelNo);
                // Refresh makes the grid show the fetched DeviceName and Name.
                _PG.Refresh();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
                this.Cursor = Cursors.Default;
                return;
            }
			this.Cursor = Cursors.Default;			
		}
        /// <summary>
        /// Write-only setter; it has to run after PropertyObject is set, because that setter clears
        /// the flag.
        /// </summary>
        public bool IsAddNew
        {
            set { _IsAddNew = value; }
        }
	}
}
