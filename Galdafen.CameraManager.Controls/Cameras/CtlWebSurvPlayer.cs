/*
 * Wraps an ActiveX web surveillance player in a user control that shows one camera at a time from
 * a layout and draws a 2-pixel frame around it, red when active and black otherwise. Assigning
 * CameraLayout stops rotation, loads the layout's cameras from the database into the list, points
 * the player at the first one through Play, and starts the timer when the layout sets a rotation
 * period. Each timer tick moves to the next camera and calls Play again, wrapping back to the
 * first. Clicking the player makes this control active and sets Active to false on every other
 * player under the same parent.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AxATLWEBSURVCOMLib;
using Galdafen.CameraManager.Controls;
using System.Threading;
using System.Data;
using System.Resources;


namespace Galdafen.CameraManager.Controls.Cameras
{
	public class CtlWebSurvPlayer : System.Windows.Forms.UserControl
	{
		private AxATLWEBSURVCOMLib.AxATLWebSurv axATLWebSurv1;
		/// <summary>
		/// Ring between the client rectangle and the inset player. SetPlayerSize rebuilds it on
		/// each resize and OnPaint fills it.
		/// </summary>
		private System.Drawing.Region _FrameRegion;		
		private Color _InactiveFrameColor = Color.Black;
		private Color _ActiveFrameColor = Color.Red;
		private CameraCgiProperty _CameraCgiProperty;
		private LayoutDetail _CameraLayout;
		private ArrayList _CameraList;
		/// <summary>
		/// Position in _CameraList of the camera that Play shows. It is reset to 0 when a layout is
		/// assigned and advanced by timer1_Tick.
		/// </summary>
		private int _CurrentCameraIndex = 0;
		private int _Index;
		private bool _IsConnected = false;
		private bool _IsPlaying = false;
		private bool _Active = false;		
		private System.Windows.Forms.Timer timer1;

		public bool IsConnected
		{
			get
			{
				return this._IsConnected;
			}
			set
			{
				_IsConnected = value;
			}
		}

		public CameraCgiProperty CameraCgiProperty
		{
			get
			{
				// Read from the player each time, as the PTZ panel changes its speed and model.
				_CameraCgiProperty.Ptz_Model = this.axATLWebSurv1.PTZ_MODEL;
				_CameraCgiProperty.Speed = this.axATLWebSurv1.PTZ_SPEED;
				_CameraCgiProperty.VideoMode = this.axATLWebSurv1.VideoMode;
				return this._CameraCgiProperty;
			}
		}

		public LayoutDetail CameraLayout
		{
			get
			{
				return this._CameraLayout;
			}
			set
			{	
				// Stops the rotation timer first, so a tick cannot call Play while the camera list
				// is being cleared and refilled.
				this.Stop();				

				// Writes the new bandwidth into the current layout object and into the player
				// before the layout reference is replaced.
				this.BandWidth = value.BandWidth;
				
				this._CameraLayout = value;
				_CameraList.Clear();
				_CurrentCameraIndex = 0;
				
				Camera cam = new Camera(Settings.CS);
				cam.BeginOperation();
				DataTable tb = cam.GetList(value);
				// When a layout has no cameras, the list stays empty, Play is never called, the
				// timer stays stopped and the player counts as not playing.
				if (tb == null || tb.Rows.Count==0)
				{
					cam.EndOperation();
					_IsPlaying = false;
					return;
				}
				CameraEntity ety;
				foreach(DataRow r in tb.Rows)
				{
					ety = cam.GetEntity((int)r["ID"]);
					_CameraList.Add(ety);
				}
				cam.EndOperation();

				this.Play();
				_IsPlaying = true;

				//开始轮询		
				if (value.Rotate>0)
				{			
					// Rotate is in seconds, so 5 gives an interval of 5000 ms. A zero or negative
					// value leaves the timer stopped, and the first camera stays on screen.
					timer1.Interval = value.Rotate*1000;
					timer1.Start();
				}
			}
		}

		public ArrayList CameraList
		{
			get
			{
				return this._CameraList;
			}
		}

		public int BandWidth
		{
			get
			{
				return this._CameraLayout.BandWidth;
			}
			set
			{
				this._CameraLayout.BandWidth = value;
				this.axATLWebSurv1.BandwidthByConnection = value;
			}
		}

		public bool IsPlaying
		{
			get
			{
				return this._IsPlaying;
			}
		}

		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				_Index = value;
			}
		}

		public AxATLWEBSURVCOMLib.AxATLWebSurv OcxPlayer
		{
			get
			{
				return this.axATLWebSurv1;
			}
		}

		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				this._Active = value;
				
				//找到父窗口中的其他设备然后设置未激活
				if (value)
				{					
					Control parent = this.Parent;
					// Setting another player to false does not recurse, because only a true value
					// walks the parent's controls.
					foreach(Control c in parent.Controls)
					{
						if (c is CtlWebSurvPlayer && c!=this)
						{							
							(c as CtlWebSurvPlayer).Active = false;
						}
					}
				}

				// Repaints only the frame ring, so the player inside is not redrawn.
				this.Invalidate(this._FrameRegion);
			}
		}

		public int RotateTime
		{
			get
			{
				return CameraLayout.Rotate;
			}
		}

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CtlWebSurvPlayer()
		{
			//该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Runs after InitializeComponent. The player is then placed 2 pixels inside the
			// designer size, and the frame region exists before the first paint.
			this.SetPlayerSize();

			this.axATLWebSurv1.ClickEvent += new System.EventHandler(this.axATLWebSurv1_ClickEvent);			
			this.axATLWebSurv1.Connect+=new AxATLWEBSURVCOMLib._IATLWebSurvEvents_ConnectEventHandler(axATLWebSurv1_Connect); 
			this.axATLWebSurv1.EnableMenu = 0;

			this._CameraList = new ArrayList();
			this._CameraLayout = new LayoutDetail();

			_CameraCgiProperty = new CameraCgiProperty();
			_CameraCgiProperty.Ptz_Model = this.axATLWebSurv1.PTZ_MODEL;
			_CameraCgiProperty.Speed = this.axATLWebSurv1.PTZ_SPEED;
			_CameraCgiProperty.VideoMode = this.axATLWebSurv1.VideoMode;
		}
			
		private void SetPlayerSize()
		{
			this.axATLWebSurv1.Top = this.axATLWebSurv1.Left = 2;
			this.axATLWebSurv1.Width = this.ClientRectangle.Width - 4;
			this.axATLWebSurv1.Height = this.ClientRectangle.Height - 4;

			// The XOR of the whole client area and the inner rectangle leaves the 2-px ring that
			// OnPaint fills. The previous ring and the inner rectangle are released.
			if (this._FrameRegion != null)
			{
				this._FrameRegion.Dispose();
			}
			this._FrameRegion = new Region(this.ClientRectangle);
			Region _innerRegion = new Region(new Rectangle(2,2,this.Width-4,this.Height-4));
			this._FrameRegion.Xor(_innerRegion);
			_innerRegion.Dispose();

		}

		/// <summary>
		/// 播放
		/// </summary>
		private void Play() 
		{			
			CameraEntity cam = this._CameraList[_CurrentCameraIndex] as CameraEntity;

			if (cam.MultiChannelDevice)
			{
				axATLWebSurv1.ChannelNum = cam.ChannelNo;
			}
		
			axATLWebSurv1.UserAccount = "root"; 
			// A null or empty RootPass falls back to a fixed default password. The account name is
			// always the fixed one set above.
			if ((cam.RootPass!=null && cam.RootPass.Length == 0) || cam.RootPass == null)
				axATLWebSurv1.UserPassword  = "pass";
			else
				axATLWebSurv1.UserPassword = cam.RootPass; 
			// An empty SnapshotDir sends downloads to the root of drive C.
			if (cam.SnapshotDir.Length>0)
				this.axATLWebSurv1.DownloadPath = cam.SnapshotDir; 
			else
				this.axATLWebSurv1.DownloadPath = @"C:\"; 

			this.axATLWebSurv1.ReconnectTimeOut = 2; 
			this.axATLWebSurv1.ReconnectTimes = 0; 

			this.axATLWebSurv1.ChannelNum = cam.ChannelNo;
			// The URL is built from the camera's IP and port only, with no path. Tag keeps the
			// shown camera entity on the player.
			this.axATLWebSurv1.Url = "http://"+ cam.IP.ToString() + ":" + cam.Port.ToString();
			this.axATLWebSurv1.Tag = cam;
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				try
				{
					// Any error from DisConnect is swallowed, so disposal still reaches components
					// and base.Dispose.
					this.axATLWebSurv1.DisConnect();
				}
				catch
				{

				}

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtlWebSurvPlayer));
            this.axATLWebSurv1 = new AxATLWEBSURVCOMLib.AxATLWebSurv();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axATLWebSurv1)).BeginInit();
            this.SuspendLayout();
            // 
            // axATLWebSurv1
            // 
            this.axATLWebSurv1.Enabled = true;
            this.axATLWebSurv1.Location = new System.Drawing.Point(8, 8);
            this.axATLWebSurv1.Name = "axATLWebSurv1";
            this.axATLWebSurv1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axATLWebSurv1.OcxState")));
            this.axATLWebSurv1.Size = new System.Drawing.Size(192, 192);
            this.axATLWebSurv1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CtlWebSurvPlayer
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.axATLWebSurv1);
            this.Name = "CtlWebSurvPlayer";
            this.Size = new System.Drawing.Size(208, 208);
            this.SizeChanged += new System.EventHandler(this.CtlWebSurvPlayer_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axATLWebSurv1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion		

		
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			_CurrentCameraIndex++;
			// Wraps to 0 after the last camera. With three cameras the index runs 0, 1, 2, 0.
			if (_CurrentCameraIndex == this._CameraList.Count)
			{
				_CurrentCameraIndex = 0;
			}
			Play();
		}

		
        /// <summary>
        /// OnPaint
        /// </summary>
        /// <param name="e"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);

			SolidBrush b;
			if (this._Active)
				b = new SolidBrush(_ActiveFrameColor);
			else
				b = new SolidBrush(_InactiveFrameColor);

			// Fills only the ring region and leaves the inner area to the player control.
			e.Graphics.FillRegion(b,this._FrameRegion);
			b.Dispose();
		}


		private void axATLWebSurv1_ClickEvent(object sender, System.EventArgs e)
		{
			this.Active = true;
		}

		private void CtlWebSurvPlayer_SizeChanged(object sender, System.EventArgs e)
		{
			this.SetPlayerSize();
			this.Invalidate();
		}

		public void Stop()
		{
			timer1.Stop();
		}

		public void NewHide()
		{
			this.Hide();
		}

        /// <summary>
        /// 设置带宽到数据库
        /// </summary>
        /// <returns></returns>
		public bool SetBandToDB()
		{
			CLayoutCollection c = new CLayoutCollection();
			// Saves the current layout's bandwidth under the layout's Id and returns the
			// collection's result.
			return c.UpdateLayoutBandWidth(this.CameraLayout.Id,this.BandWidth);
		}

		private void axATLWebSurv1_Connect(object sender, AxATLWEBSURVCOMLib._IATLWebSurvEvents_ConnectEvent e)
		{
			// Any positive bConnect counts as connected. Zero or a negative value marks the player
			// as disconnected.
			this.IsConnected = e.bConnect>0;
		}
	}
}
