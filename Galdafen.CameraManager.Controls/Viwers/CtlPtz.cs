/*
 * Provides a pan, tilt and zoom panel whose buttons and combo boxes send commands to the OcxPlayer
 * control of a connected CtlWebSurvPlayer. The Player setter must run first: it stores the player
 * and its OCX, shows the video mode, and moves both combos to the camera's current speed and
 * model. After that, each event handler forwards one user action to the OCX. Every handler returns
 * early until a player has been assigned and while it is disconnected. The _NeedUpdate flag is
 * shared between the setter and the model handler, so that syncing the combo does not write the
 * model back to the camera.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Galdafen.CameraManager.Controls.Cameras;

using Galdafen.CameraManager.Controls.Viwers.PanControls;




namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// Summary description for CtlPtz.
	/// </summary>
	public class CtlPtz : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox combxSpeed;
		private System.Windows.Forms.ComboBox comboModel;
		private Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide threeSide1;
		private Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide threeSide2;
		private Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide threeSide3;
		private Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide threeSide4;
		private Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide threeSide5;
		private System.Windows.Forms.Label lblVideoMode;
		private PinkieControls.ButtonXP btnStop;
		private PinkieControls.ButtonXP btnZIn;
		private PinkieControls.ButtonXP btnZOut;
		private PinkieControls.ButtonXP btnAuto;
		/// <summary>
		/// When false, comboModel_SelectedIndexChanged ignores selection changes. The Player setter
		/// clears it only while it selects the model itself.
		/// </summary>
		private bool _NeedUpdate = true;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These two fields are set only by the Player setter. They stay null until a connected
		/// player is given, and every handler checks them first.
		/// </summary>
		private AxATLWEBSURVCOMLib.AxATLWebSurv _WebSurv = null;
		private CtlWebSurvPlayer _Player = null;

		public CtlPtz()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The order of these items must match the indices chosen in the Player setter's
			// switch. Reordering or adding a model means updating both places.
			comboModel.Items.Add(EPtz_Model.None.ToString());
			comboModel.Items.Add(EPtz_Model.Lilin.ToString());
			comboModel.Items.Add(EPtz_Model.Universal_Dome.ToString());
			comboModel.Items.Add(EPtz_Model.IPDome.ToString());
			comboModel.Items.Add(EPtz_Model.IND_7000EM_PT.ToString());
			comboModel.Items.Add(EPtz_Model.IND_7000EM_PTZ.ToString());
			comboModel.Items.Add(EPtz_Model.DYNACOLOR.ToString());
			comboModel.Items.Add(EPtz_Model.IVR_8004EM.ToString());
			
			comboModel.SelectedIndexChanged += new EventHandler(comboModel_SelectedIndexChanged);

			// The items are the strings "1" to "8". The speed handler parses the selected text
			// back to an int.
			for(int i = 1; i <= 8; i ++)
			{
				combxSpeed.Items.Add(i.ToString());
			}
			
			combxSpeed.SelectedIndexChanged += new EventHandler(combxSpeed_SelectedIndexChanged);
			
			// All five arrow controls share one handler, which tells them apart by their Type.
			threeSide1.Click += new EventHandler(threeSide1_Click);
			threeSide2.Click += new EventHandler(threeSide1_Click);
			threeSide3.Click += new EventHandler(threeSide1_Click);
			threeSide4.Click += new EventHandler(threeSide1_Click);
			threeSide5.Click += new EventHandler(threeSide1_Click);
		}

		public CtlWebSurvPlayer Player
		{
			set
			{
				// A null or disconnected player is ignored, and any previously assigned player and
				// OCX stay in use.
				if(value == null || !value.IsConnected)
					return;
				
				// These are assigned before the combos are set, so the SelectedIndexChanged
				// handlers below already pass their connection guard.
				this._Player = value;
				this._WebSurv = value.OcxPlayer;
				
				// NTSC is shown as such, and every other video mode as PAL.
				if(value.CameraCgiProperty.VideoMode == (int)EVideoMode.NTSC)
				{
					this.lblVideoMode.Text = "NTSC";
				}
				else
				{
					this.lblVideoMode.Text = "PAL";
				}

				// Speed is expected to be 1 to 8. For example, speed 3 selects index 2, whose item
				// is "3". The speed handler is not guarded by _NeedUpdate, so this selection also
				// writes the speed back to the OCX.
				this.combxSpeed.SelectedIndex = value.CameraCgiProperty.Speed-1;
				EPtz_Model type = EPtz_Model.None;
				// If reading or converting Ptz_Model throws, type stays None and the combo shows
				// the first item.
				try
				{
					type = (EPtz_Model)value.CameraCgiProperty.Ptz_Model;
				}
				catch
				{
				}
				
				// This suppresses the model handler while the combo is synced, so the camera's own
				// model is not sent back to it.
				this._NeedUpdate = false;

				switch(type)
				{
					case EPtz_Model.None:
						this.comboModel.SelectedIndex = 0;
						break;
					case EPtz_Model.Lilin:
						this.comboModel.SelectedIndex = 1;
						break;
					case EPtz_Model.Universal_Dome:
						this.comboModel.SelectedIndex = 2;
						break;
					case EPtz_Model.IPDome:
						this.comboModel.SelectedIndex = 3;
						break;
					case EPtz_Model.IND_7000EM_PT:
						this.comboModel.SelectedIndex = 4;
						break;
					case EPtz_Model.IND_7000EM_PTZ:
						this.comboModel.SelectedIndex = 5;
						break;
					case EPtz_Model.DYNACOLOR:
						this.comboModel.SelectedIndex = 6;
						break;
					case EPtz_Model.IVR_8004EM:
						this.comboModel.SelectedIndex = 7;
						break;
					// A model value outside the listed cases clears the selection instead of
					// showing a wrong entry.
					default:
						this.comboModel.SelectedIndex = -1;
						break;
				}
				
				// From here on, user changes to the model combo are sent to the camera again.
				this._NeedUpdate = true;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.combxSpeed = new System.Windows.Forms.ComboBox();
			this.comboModel = new System.Windows.Forms.ComboBox();
			this.threeSide1 = new Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide();
			this.threeSide2 = new Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide();
			this.threeSide3 = new Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide();
			this.threeSide4 = new Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide();
			this.threeSide5 = new Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSide();
			this.lblVideoMode = new System.Windows.Forms.Label();
			this.btnStop = new PinkieControls.ButtonXP();
			this.btnZIn = new PinkieControls.ButtonXP();
			this.btnZOut = new PinkieControls.ButtonXP();
			this.btnAuto = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 24);
			this.label1.TabIndex = 31;
			this.label1.Text = "Mode";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 24);
			this.label2.TabIndex = 33;
			this.label2.Text = "Model";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 224);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 24);
			this.label3.TabIndex = 35;
			this.label3.Text = "Speed";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combxSpeed
			// 
			this.combxSpeed.BackColor = System.Drawing.Color.Silver;
			this.combxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combxSpeed.Location = new System.Drawing.Point(56, 224);
			this.combxSpeed.Name = "combxSpeed";
			this.combxSpeed.Size = new System.Drawing.Size(120, 20);
			this.combxSpeed.TabIndex = 36;
			// 
			// comboModel
			// 
			this.comboModel.BackColor = System.Drawing.Color.Silver;
			this.comboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboModel.Location = new System.Drawing.Point(56, 192);
			this.comboModel.Name = "comboModel";
			this.comboModel.Size = new System.Drawing.Size(120, 20);
			this.comboModel.TabIndex = 34;
			// 
			// threeSide1
			// 
			this.threeSide1.HoverColor = System.Drawing.Color.Yellow;
			this.threeSide1.Location = new System.Drawing.Point(24, 64);
			this.threeSide1.Name = "threeSide1";
			this.threeSide1.Size = new System.Drawing.Size(49, 24);
			this.threeSide1.TabIndex = 37;
			this.threeSide1.Type = Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSideType.LEFT;
			// 
			// threeSide2
			// 
			this.threeSide2.HoverColor = System.Drawing.Color.Yellow;
			this.threeSide2.Location = new System.Drawing.Point(120, 64);
			this.threeSide2.Name = "threeSide2";
			this.threeSide2.Size = new System.Drawing.Size(49, 24);
			this.threeSide2.TabIndex = 38;
			this.threeSide2.Type = Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSideType.RIGHT;
			// 
			// threeSide3
			// 
			this.threeSide3.HoverColor = System.Drawing.Color.Yellow;
			this.threeSide3.Location = new System.Drawing.Point(80, 8);
			this.threeSide3.Name = "threeSide3";
			this.threeSide3.Size = new System.Drawing.Size(32, 48);
			this.threeSide3.TabIndex = 39;
			this.threeSide3.Type = Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSideType.UP;
			// 
			// threeSide4
			// 
			this.threeSide4.HoverColor = System.Drawing.Color.Yellow;
			this.threeSide4.Location = new System.Drawing.Point(80, 96);
			this.threeSide4.Name = "threeSide4";
			this.threeSide4.Size = new System.Drawing.Size(32, 48);
			this.threeSide4.TabIndex = 40;
			this.threeSide4.Type = Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSideType.BOTTOM;
			// 
			// threeSide5
			// 
			this.threeSide5.HoverColor = System.Drawing.Color.Yellow;
			this.threeSide5.Location = new System.Drawing.Point(80, 64);
			this.threeSide5.Name = "threeSide5";
			this.threeSide5.Size = new System.Drawing.Size(28, 24);
			this.threeSide5.TabIndex = 41;
			this.threeSide5.Type = Galdafen.CameraManager.Controls.Viwers.PanControls.ThreeSideType.CENTER;
			// 
			// lblVideoMode
			// 
			this.lblVideoMode.Location = new System.Drawing.Point(56, 160);
			this.lblVideoMode.Name = "lblVideoMode";
			this.lblVideoMode.TabIndex = 42;
			this.lblVideoMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnStop.DefaultScheme = true;
			this.btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnStop.Hint = "";
			this.btnStop.Location = new System.Drawing.Point(120, 24);
			this.btnStop.Name = "btnStop";
			this.btnStop.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnStop.Size = new System.Drawing.Size(64, 24);
			this.btnStop.TabIndex = 43;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnZIn
			// 
			this.btnZIn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnZIn.DefaultScheme = true;
			this.btnZIn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnZIn.Hint = "";
			this.btnZIn.Location = new System.Drawing.Point(8, 120);
			this.btnZIn.Name = "btnZIn";
			this.btnZIn.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnZIn.Size = new System.Drawing.Size(64, 20);
			this.btnZIn.TabIndex = 44;
			this.btnZIn.Text = "ZoomIn";
			this.btnZIn.Click += new System.EventHandler(this.btnZIn_Click);
			// 
			// btnZOut
			// 
			this.btnZOut.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnZOut.DefaultScheme = true;
			this.btnZOut.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnZOut.Hint = "";
			this.btnZOut.Location = new System.Drawing.Point(120, 120);
			this.btnZOut.Name = "btnZOut";
			this.btnZOut.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnZOut.Size = new System.Drawing.Size(64, 24);
			this.btnZOut.TabIndex = 45;
			this.btnZOut.Text = "ZoomOut";
			this.btnZOut.Click += new System.EventHandler(this.btnZOut_Click);
			// 
			// btnAuto
			// 
			this.btnAuto.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnAuto.DefaultScheme = true;
			this.btnAuto.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAuto.Hint = "";
			this.btnAuto.Location = new System.Drawing.Point(8, 24);
			this.btnAuto.Name = "btnAuto";
			this.btnAuto.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnAuto.Size = new System.Drawing.Size(64, 24);
			this.btnAuto.TabIndex = 46;
			this.btnAuto.Text = "AutoPan";
			this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
			// 
			// CtlPtz
			// 
			this.Controls.Add(this.btnAuto);
			this.Controls.Add(this.btnZOut);
			this.Controls.Add(this.btnZIn);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.lblVideoMode);
			this.Controls.Add(this.threeSide5);
			this.Controls.Add(this.threeSide4);
			this.Controls.Add(this.threeSide3);
			this.Controls.Add(this.threeSide2);
			this.Controls.Add(this.threeSide1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.combxSpeed);
			this.Controls.Add(this.comboModel);
			this.Name = "CtlPtz";
			this.Size = new System.Drawing.Size(192, 424);
			this.ResumeLayout(false);

		}
		#endregion

		private void threeSide1_Click(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;
			
			ThreeSide cur_ts = (ThreeSide)sender;
			
			// ThreeSideType.CENTER has no case, so clicking threeSide5 sends no command.
			switch(cur_ts.Type)
			{
				case ThreeSideType.LEFT:
					if(this._WebSurv != null)
						this._WebSurv.SetPTZ_Panleft();
					break;
				case ThreeSideType.RIGHT:
					if(this._WebSurv != null)
						this._WebSurv.SetPTZ_PanRight();
					break;
				case ThreeSideType.UP:
					if(this._WebSurv != null)
						this._WebSurv.SetPTZ_TiltUp();
					break;
				case ThreeSideType.BOTTOM:
					if(this._WebSurv != null)
						this._WebSurv.SetPTZ_TiltDown();
					break;
			}
		}

		private void combxSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;
			
			// The selected item is one of the "1" to "8" strings added in the constructor. For
			// example, choosing "5" sets PTZ_SPEED to 5.
			int speed = int.Parse(combxSpeed.SelectedItem.ToString());
			this._WebSurv.PTZ_SPEED = speed;
		}

		private void comboModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;

			if(!this._NeedUpdate)
				return;
			
			if(this._WebSurv != null)
			{
				// The selected text is matched against the enum names in the same order the items
				// were added. The matching enum's integer value is written to PTZ_MODEL.
				string str = this.comboModel.SelectedItem.ToString();

				if(str == EPtz_Model.None.ToString())
				{
					// The PTZ_MODEL codes do not follow the combo order: IND_7000EM_PTZ is index 5
					// but code 4, and IVR_8004EM is code 103. A selection that matches no name
					// leaves PTZ_MODEL unchanged.
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.None;
				}
				else if(str == EPtz_Model.Lilin.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.Lilin;
				}
				else if(str == EPtz_Model.Universal_Dome.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.Universal_Dome;
				}
				else if(str == EPtz_Model.IPDome.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.IPDome;
				}
				else if(str == EPtz_Model.IND_7000EM_PT.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.IND_7000EM_PT;
				}
				else if(str == EPtz_Model.IND_7000EM_PTZ.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.IND_7000EM_PTZ;
				}
				else if(str == EPtz_Model.DYNACOLOR.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.DYNACOLOR;
				}
				else if(str == EPtz_Model.IVR_8004EM.ToString())
				{
					this._WebSurv.PTZ_MODEL = (int)EPtz_Model.IVR_8004EM;
				}
			}
		}

		private void btnAuto_Click(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;
			
			// This starts auto-pan. The Stop button sends the matching stop command, and the same
			// connection guard applies to both.
			this._WebSurv.SetPTZ_AutoPan();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;
			
			this._WebSurv.SetPTZ_AutoPanStop();
		}

		private void btnZIn_Click(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;

			// Each zoom click issues a single ZoomIn call to the OCX. No speed or model value is
			// passed with it.
			this._WebSurv.SetPTZ_ZoomIn();
		}

		private void btnZOut_Click(object sender, EventArgs e)
		{
			if(this._WebSurv == null || this._Player == null || !this._Player.IsConnected)
				return;

			// This mirrors btnZIn_Click, sending ZoomOut under the same guard.
			this._WebSurv.SetPTZ_ZoomOut();
		}
	}
}
