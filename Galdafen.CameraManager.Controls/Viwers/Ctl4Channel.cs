/*
 * Hosts a grid of video player controls whose count and arrangement follow the selected channel
 * layout of 4, 9, 13 or 16 panes. Setting Channel disposes the old players, creates new ones and
 * wires their click and double-click events, then RedrawPlayers sizes and places them in the work
 * area. A click records the chosen player in CtlPlayer, and a double-click on it toggles between a
 * single enlarged view sized from the camera's native resolution and the normal grid. Loading a
 * layout collection sets both the channel and each player's camera layout, and the loaded
 * collection id later gates selection events and bandwidth updates.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using Blue.Windows.Controls.Panel;

namespace Galdafen.CameraManager.Controls.Viwers
{
	public class Ctl4Channel : D3Panel
	{
		
		private System.ComponentModel.Container components = null;

		private ArrayList _PlayerList;

		//分隔条的宽高
		private int _SeparatorHorWidth	= 5;
		private int _SeparatorVerHeight = 4;
		
		//Player左上角与D3Panel工作区的距离（ Margin）	
		private int _HorMargin			= 8;
		private int _VerMargin			= 8;
		
		//Player窗口的宽高
		private int _PlayerWidth		= 0;
		private int _PlayerHeight		= 0;
		/// <summary>
		/// True while one player is shown enlarged; the resize handler and the double-click handler
		/// both read it to choose between the enlarged view and the grid.
		/// </summary>
		private bool _HasMax			= false;

		public event EventHandler SelectedPlayerChangedHandler;
		private ChannelType _Channel;
		
		/// <summary>
		/// The player last clicked; double-click enlarges this one rather than the sender of the
		/// double-click.
		/// </summary>
		private Cameras.CtlWebSurvPlayer _ctlPlayer  = null;

		public Cameras.CtlWebSurvPlayer CtlPlayer
		{
			get{return _ctlPlayer;}
			set{_ctlPlayer = value;}
		}
		
		public Ctl4Channel()
		{
			InitializeComponent();
			// The list must exist before Channel is set, because the Channel setter walks it to
			// dispose the old players.
			_PlayerList = new ArrayList();
			this.Channel = ChannelType.FOUR;

		}
		//设定布局
		private int _CurrentCollectionId = -1;
		private int _LayoutCollectionId	= -1;

		[DefaultValue(ChannelType.FOUR)] 
		public ChannelType Channel
		{
			get{ return _Channel;}
			set
			{
				_Channel = value;
				// Any value outside the four cases leaves the count at 0, so no players are
				// created and RedrawPlayers places nothing.
				int playerCount = 0;
				switch(value)
				{
					case ChannelType.FOUR:
						 playerCount = 4;
						break;
					case ChannelType.NINE:
						playerCount = 9;
						break;
					case ChannelType.THIRTEEN:
						playerCount = 13;
						break;
					case ChannelType.SIXTEEN:
						playerCount = 16;
						break;
				}

				//先清空已有的播放器
				foreach(object o in _PlayerList)
				{
					Cameras.Camera camera = new Galdafen.CameraManager.Controls.Cameras.Camera(Settings.CS);
					camera.BeginOperation();
					camera.EndOperation();
				}
				// The players are removed from the panel before they are disposed, and the list is
				// emptied so that Dispose and RedrawPlayers never reach a disposed player.
				this.Controls.Clear();
				foreach(object o in _PlayerList)
				{
					Cameras.CtlWebSurvPlayer playerTemp = o as Cameras.CtlWebSurvPlayer;
					playerTemp.Dispose();
				}
				_PlayerList.Clear();
				
				//重新初始化
				for(int i=0; i< playerCount; i++)
				{
					//load 一个CtlPlayer
					Cameras.CtlWebSurvPlayer player = new Galdafen.CameraManager.Controls.Cameras.CtlWebSurvPlayer();
					player.Index = i;
					player.OcxPlayer.DBclick += new EventHandler(OcxPlayer_DBclick);
					player.OcxPlayer.ClickEvent += new EventHandler(this.OcxPlayer_ClickEvent);
					
					_PlayerList.Add(player);
				}
			
						
				//根据仍然在内存的播放器和新初始化的播放器设定窗口布局
				RedrawPlayers();
				this.Invalidate();
			}
		}
		//重新设定播放器布局
		private void RedrawPlayers()
		{
			// Each cell's size is the work area minus both margins, minus the separators between
			// cells, split evenly; for example, a 496x344 work area in the four-pane case gives
			// (480-5)/2 = 237 by (328-4)/2 = 162.
			this._PlayerWidth  = this.WorkAreaSize.Width  - this._HorMargin - this._HorMargin;
			this._PlayerHeight = this.WorkAreaSize.Height - this._VerMargin - this._VerMargin;

			
			switch(this._Channel)
			{
				//4画面
				case ChannelType.FOUR:
					//计算播放器的大小
					_PlayerWidth  = (_PlayerWidth - _SeparatorHorWidth  ) / 2;
					_PlayerHeight = (_PlayerHeight - _SeparatorVerHeight) / 2;

					Size refSize= new Size(_PlayerWidth,_PlayerHeight);

					int PlayerLeft = _HorMargin;
					int PlayerTop  = _VerMargin;
					//相对位置
					this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[0], refSize, new Point(PlayerLeft, PlayerTop));
					PlayerLeft += _PlayerWidth;
					PlayerLeft += _SeparatorHorWidth;					
					this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[1], refSize, new Point(PlayerLeft, PlayerTop));

					PlayerLeft = _HorMargin;
					PlayerTop  = _VerMargin + _PlayerHeight + _SeparatorVerHeight;
					this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[2], refSize, new Point(PlayerLeft, PlayerTop));
					PlayerLeft += _PlayerWidth + _SeparatorHorWidth;
					this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[3], refSize, new Point(PlayerLeft, PlayerTop));

					break;
				//9画面
				case ChannelType.NINE:
					//计算播放器的大小
					_PlayerWidth  = (_PlayerWidth - _SeparatorHorWidth * 2) / 3;
					_PlayerHeight = (_PlayerHeight - _SeparatorVerHeight * 2) / 3;
					Size refSize9 = new Size(_PlayerWidth,_PlayerHeight);

					PlayerLeft = _HorMargin;
					PlayerTop = _VerMargin;
				
					int index = 0;
					for(int i=0; i<3; i++)
					{
						for(int j=0; j<3; j++)
						{
							Point refPoint=new Point(PlayerLeft + j * (refSize9.Width + _SeparatorHorWidth), PlayerTop + i * (refSize9.Height + _SeparatorVerHeight));
							this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[index], refSize9,refPoint);
							index++;
						}
					}
					break;
				// A 4x4 grid where the top-left 2x2 block is merged into one large pane for player
				// 0, and the remaining 12 cells take players 1 to 12 in row-major order.
				case ChannelType.THIRTEEN:
					//计算播放器的大小
					_PlayerWidth  = (_PlayerWidth - _SeparatorHorWidth * 3) / 4;
					_PlayerHeight = (_PlayerHeight - _SeparatorVerHeight * 3) / 4;
					Size refSize13 = new Size(_PlayerWidth,_PlayerHeight);

					PlayerLeft = _HorMargin;
					PlayerTop = _VerMargin;
				
					index = 1;
					//画首个大窗口
					Size refSizeBig = new Size(refSize13.Width * 2 + _SeparatorHorWidth, refSize13.Height* 2 + _SeparatorVerHeight);
					this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[0], refSizeBig, new Point(PlayerLeft, PlayerTop));
					//逐个画小窗口
					for(int i=0; i<4; i++)
					{
						for(int j=0; j<4; j++)
						{
							Point refPoint=new Point(PlayerLeft + j * (refSize13.Width + _SeparatorHorWidth), PlayerTop + i * (refSize13.Height + _SeparatorVerHeight));
							if(!(i==0 && j ==0) && !(i==0 && j ==1)  && !(i==1 && j ==0)  && !(i==1 && j ==1))
							{
								this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[index], refSize13,refPoint);
								index++;
							}
						}
					}
					break;
				//16画面
				case ChannelType.SIXTEEN:
					//计算播放器的大小
					_PlayerWidth  = (_PlayerWidth - _SeparatorHorWidth * 3) / 4;
					_PlayerHeight = (_PlayerHeight - _SeparatorVerHeight * 3) / 4;
					Size refSize16 = new Size(_PlayerWidth,_PlayerHeight);

					PlayerLeft = _HorMargin;
					PlayerTop  = _VerMargin;
				
					index = 0;
					for(int i=0; i<4; i++)
					{
						for(int j=0; j<4; j++)
						{
							Point refPoint = new Point(PlayerLeft + j * (refSize16.Width + _SeparatorHorWidth), PlayerTop + i * (refSize16.Height + _SeparatorVerHeight));
							this.DrawPlayer((Cameras.CtlWebSurvPlayer)_PlayerList[index], refSize16,refPoint);
							index++;
						}
					}
					break;
			}

			// Making every player visible here also undoes the NewHide calls made when one player
			// was enlarged.
			foreach(object o in _PlayerList)
			{
				Cameras.CtlWebSurvPlayer player = (Cameras.CtlWebSurvPlayer)o;
				player.Visible = true;
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Players are disposed only on an explicit Dispose, never from the finalizer.
			if( disposing )
			{
				foreach(object o in _PlayerList)
				{
					Cameras.CtlWebSurvPlayer player = o as Cameras.CtlWebSurvPlayer;
					player.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "Ctl4Channel";
			this.Size = new System.Drawing.Size(512, 360);
			this.SizeChanged += new System.EventHandler(this.Ctl4Channel_SizeChanged);

		}
		
		#endregion

		/// <summary> 
		/// 放置一个播放器
		/// </summary>
		/// <param name="player">播放器</param>
		/// <param name="playerSize">播放器窗口大小</param>
		/// <param name="playerLocation">播放器位置</param>
		private void DrawPlayer(Cameras.CtlWebSurvPlayer player,Size playerSize,Point playerLocation)
		{
			player.Size = playerSize;
			player.Location = playerLocation;
			this.Controls.Add(player);
		}

		private void Ctl4Channel_SizeChanged(object sender, System.EventArgs e)
		{
			// While a player is enlarged, a resize re-centres and re-clamps that player instead of
			// rebuilding the grid.
			if(_HasMax)
			{
				this.SetMaxPlayerSize(_ctlPlayer);
				this.Invalidate();
			}
			else
			{
				this.RedrawPlayers();

				this.Invalidate();
			}
		}

		public int LayoutCollectionId
		{
			get{return _LayoutCollectionId;}
			set
			{
				_LayoutCollectionId = value;
				// The id is stored even when the collection has no layouts, in which case
				// CameraLayout keeps the current players and current collection id.
				Cameras.CLayoutCollection bllLCollection = new Galdafen.CameraManager.Controls.Cameras.CLayoutCollection();
				this.CameraLayout = bllLCollection.GetDetail(value);
			}
		}

		public Cameras.LayoutCollectionDetail CameraLayout
		{
			set
			{
				Cameras.CLayoutCollection layoutColl = new Galdafen.CameraManager.Controls.Cameras.CLayoutCollection();
				Cameras.LayoutDetail[] layouts = layoutColl.GetLayouts(value.Id);

				if(layouts == null || layouts.Length == 0)
					return;
				_CurrentCollectionId = value.Id;
				
				// The number of layout details picks the channel, and setting Channel rebuilds the
				// players, so the assignment loop below fills fresh players in order.
				switch(layouts.Length)
				{
					case 4:
						this.Channel = ChannelType.FOUR;
						break;
					case 9:
						this.Channel = ChannelType.NINE;
						break;
					case 13:
						this.Channel = ChannelType.THIRTEEN;
						break;
					case 16:
						this.Channel = ChannelType.SIXTEEN;
						break;
				}
				for(int i=0; i<layouts.Length; i++)
				{
					Cameras.CtlWebSurvPlayer  player = this._PlayerList[i] as Cameras.CtlWebSurvPlayer;
                   
					player.CameraLayout = layouts[i];
				}
			 }	
		}

		private void OcxPlayer_DBclick(object sender, System.EventArgs e)
		{
			//设置最大窗口
			if(!this.CtlPlayer.IsConnected)
			{
				return;
			}
			if(!this._HasMax)
			{
				// Every player except the selected one is hidden, then the selected one is resized
				// over the freed area.
				foreach(object o in _PlayerList)
				{
					if(o != _ctlPlayer)
					{
						((Cameras.CtlWebSurvPlayer)o).NewHide();
					}
				}				
				this._HasMax = true;
				this.SetMaxPlayerSize(this._ctlPlayer); 
				this.Invalidate();

			}
			else
			{
				//还原小窗口
				this.RedrawPlayers();
				this.Invalidate();
				// The flag is cleared only after the grid has been rebuilt.
				this._HasMax = false;
			}			
		}
		//设定播放器最大的合适位置
		private void SetMaxPlayerSize(Cameras.CtlWebSurvPlayer playerPanel)
		{
			int maxWidth=-1;
			int maxHeight=-1;

			// The tag carries the camera entity needed to look up the native resolution; without
			// it the player keeps its size.
			if(playerPanel.OcxPlayer.Tag == null)
				return;

			if(playerPanel.OcxPlayer.Tag != null)
			{
				Cameras.CameraEntity camera = (Cameras.CameraEntity)playerPanel.OcxPlayer.Tag;
				string videoMode ="";
				if(playerPanel.OcxPlayer.VideoMode == (int)Cameras.EVideoMode.NTSC)
				{
					videoMode = Cameras.DeviceEntity.NtscField;
				}
				else
				{
					videoMode = Cameras.DeviceEntity.PalField;
				}
				int resolution = playerPanel.OcxPlayer.Resolution;

				Galdafen.CameraManager.Controls.Cameras.Device deviceTemp = new Galdafen.CameraManager.Controls.Cameras.Device();
				// The model, the video mode field chosen above and the player's resolution set
				// maxWidth and maxHeight through the ref arguments.
				deviceTemp.GetSolutionByModel(camera.Model, ref maxWidth, ref maxHeight, videoMode, resolution);
			}
			
			// The native size is clamped to the usable width and height, and the player is centred.
			int usableWidth = this.Width -  _HorMargin*2;
			int usableHeight = this.Height - _VerMargin*2;
			if(usableWidth < maxWidth)
			{
				maxWidth = usableWidth;
			}
			if(usableHeight < maxHeight)
			{
				maxHeight = usableHeight;
			}
			
			// For example, with a 512x360 control the usable area is 496x344, so a 352x288 picture
			// sits at left (496-352)/2+8 = 80 and top (344-288)/2+8 = 36.
			playerPanel.Width  = maxWidth;
			playerPanel.Height = maxHeight;		
			playerPanel.Top    = (usableHeight - maxHeight) / 2 + _VerMargin;
			playerPanel.Left   = (usableWidth - maxWidth) / 2 + _HorMargin;
		}

		//切换播放器事件，由播放器BaseOcxPlayer触发
		private void OcxPlayer_ClickEvent(object sender, System.EventArgs e) 
		{ 
			// The clicked control sits inside its CtlWebSurvPlayer, so its parent is the player;
			// the selection is updated even when the event is then suppressed.
			_ctlPlayer =(Cameras.CtlWebSurvPlayer)((Control)sender).Parent;
			// The selection event is raised only for a player of the loaded collection.
			if(_ctlPlayer.CameraLayout.CollectionId != this._CurrentCollectionId)
			{
				return;
			}
			if(this.SelectedPlayerChangedHandler!=null)
			{
				this.SelectedPlayerChangedHandler(this,System.EventArgs.Empty);
			}						
		}

        /// <summary>
        /// 设置带宽数据库
        /// </summary>
        /// <param name="bandWidth">带宽数据</param>
        /// <returns>成功或失败</returns>
		public bool SetBandToDB(int bandWidth)
		{
			// The bandwidth is saved against the currently loaded collection id and then copied to
			// every player in the grid; the method returns true whatever the update does.
			Cameras.CLayoutCollection layoutCollection = new Galdafen.CameraManager.Controls.Cameras.CLayoutCollection();
			layoutCollection.UpdateBandWidthByCollId(this._CurrentCollectionId,bandWidth);
			
            foreach(object o in this._PlayerList)
            {
                ((Cameras.CtlWebSurvPlayer)o).BandWidth = bandWidth;
            }
			return true;
        }
	}
}
