/*
 * A D3Panel that shows a grid of 4, 9, 13 or 16 CtlLayout_ATLWebSurv players, and saves or loads
 * their camera assignments as a named layout collection through CLayoutCollection. Setting Channel
 * disposes the old players and creates new ones; RedrawPlayers then sizes and places them inside
 * WorkAreaSize, and SizeChanged runs it again. A player's CamerasStatusChanged event sets
 * StatusChanged. SaveLayout writes nothing unless that flag is set and clears it after writing.
 * LoadLayout changes Channel to match the number of stored panes and passes each player its
 * LayoutDetail by index.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Galdafen.CameraManager.Controls.Viwers;
using Blue.Windows.Controls.Panel;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class CtlCameraLayoutPanel : D3Panel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The separators and margins are pixel gaps used by RedrawPlayers. _PlayerWidth and
        /// _PlayerHeight are recalculated on every redraw.
        /// </summary>
        private int _SeparatorHorWidth=5;
        private int _SeparatorVerHeight=4;
        private int _HorMargin=8;
        private int _VerMargin=8;
        private int _PlayerWidth=0;
        private int _PlayerHeight=0;
        /// <summary>
        /// SaveLayout uses this shared instance, while LoadLayout creates its own
        /// CLayoutCollection.
        /// </summary>
        private CLayoutCollection _Coll =new CLayoutCollection();
        private ChannelType _Channel;
        /// <summary>
        /// The list order is the channel order, CH1 first, and it is also the order panes are saved
        /// and loaded in.
        /// </summary>
        private ArrayList _PlayerList;
        private string _LayoutName="";
        public string LayoutName
        {
            get{return this._LayoutName;}
        }
        /// <summary>
        /// -1 means no collection has been saved or loaded yet.
        /// </summary>
        private int _LayoutCollectionId=-1;
        public int LayoutCollectionId
        {
            get{return this._LayoutCollectionId;}
        }

        private bool _StatusChanged=false;
        public bool StatusChanged
        {
            get { return _StatusChanged; }
            set { _StatusChanged = value; }
        }

        public CtlCameraLayoutPanel()
        {
            InitializeComponent();
            // The list must exist before Channel is set, because the setter loops over it. Setting
            // Channel to FOUR builds the first four players.
            this._PlayerList=new ArrayList();
            this.Channel=ChannelType.FOUR;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "CtlCameraLayoutPanel";
			this.Size = new System.Drawing.Size(416, 360);
			this.SizeChanged += new EventHandler(CtlCameraLayoutPanel_SizeChanged);
		}
		#endregion
        [DefaultValue(ChannelType.FOUR)]
        public ChannelType Channel
        {
            set
            {
                _Channel=value;
                // Any value not listed below leaves channelNo at 0, so no players are created, and
                // RedrawPlayers has no case for it either.
                int channelNo=0;
                switch(value)
                {
                    case ChannelType.FOUR:
                        channelNo=4;
                        break;
                    case ChannelType.NINE:
                        channelNo=9;
                        break;
                    case ChannelType.THIRTEEN:
                        channelNo=13;
                        break;
                    case ChannelType.SIXTEEN:
                        channelNo=16;
                        break;
                }
                Color background=this.BackColor;
                // The panel is painted black while players are rebuilt, and the earlier colour is
                // restored at the end.
                this.BackColor = Color.Black;
                foreach(object obj in this._PlayerList)
                {
                    System.Windows.Forms.Control control=obj as System.Windows.Forms.Control;
                    control.Visible=false;
                    control.Dispose();
                }
                this._PlayerList.Clear();
                // Removes every child control, not only the players, before the new players are
                // added back by DrawPlayer.
                this.Controls.Clear();
                for(int i=0;i<channelNo;i++)
                {
                    CtlLayout_ATLWebSurv player = new CtlLayout_ATLWebSurv();
                    // Captions run from CH1 to CHn.
                    player.Text="CH" + System.Convert.ToString(i+1);
                    player.CamerasStatusChanged+=new EventHandler(this.player_CamerasStatusChanged);
                    this._PlayerList.Add(player);
                }
                // RedrawPlayers reads _PlayerList by fixed positions, so the list must already
                // hold the number of players the current Channel needs.
                this.RedrawPlayers();
                this.BackColor=background;
            }
            get
            {
                return this._Channel;
            }
        }

        private void DrawPlayer(CtlLayout_ATLWebSurv player,Size playerSize,Point playerLocation)
        {
            player.Size=playerSize;
            player.Location=playerLocation;
            this.Controls.Add(player);
        }
        private void RedrawPlayers()
        {
            // For example, a work area of 400 by 344 leaves 384 by 328. FOUR then makes each
            // player (384-5)/2 = 189 by (328-4)/2 = 162, because integer division drops the
            // remainder.
            _PlayerWidth=this.WorkAreaSize.Width-_HorMargin-_HorMargin;
            _PlayerHeight=this.WorkAreaSize.Height-_VerMargin-_VerMargin;
            switch(this._Channel)
            {
                case ChannelType.FOUR:
                    _PlayerWidth=(_PlayerWidth-_SeparatorHorWidth)/2;
                    _PlayerHeight=(_PlayerHeight-_SeparatorVerHeight)/2;
                    Size playerSize=new Size(_PlayerWidth,_PlayerHeight);
                    int x=_HorMargin;
                    int y=_VerMargin;

                    this.DrawPlayer(this._PlayerList[0] as CtlLayout_ATLWebSurv,playerSize,new Point(x,y));
                    x+=_PlayerWidth;
                    x+=_SeparatorHorWidth;
                    // With those numbers, the second player starts at x = 8+189+5 = 202, and the
                    // second row starts at y = 8+162+4 = 174.
                    this.DrawPlayer(this._PlayerList[1] as CtlLayout_ATLWebSurv,playerSize,new Point(x,y));
                    x=_HorMargin;
                    y=_VerMargin+_PlayerHeight+_SeparatorVerHeight;

                    this.DrawPlayer(this._PlayerList[2] as CtlLayout_ATLWebSurv,playerSize,new Point(x,y));
                    x+=_PlayerWidth+_SeparatorHorWidth;
                    this.DrawPlayer(this._PlayerList[3] as CtlLayout_ATLWebSurv,playerSize,new Point(x,y));
                    break;
                case ChannelType.NINE:
                    // Three columns with two separators between them. Players fill the grid row by
                    // row, so the player index is i*3+j.
                    _PlayerWidth=(_PlayerWidth-_SeparatorHorWidth*2)/3;
                    _PlayerHeight=(_PlayerHeight-_SeparatorVerHeight*2)/3;
                    playerSize=new Size(_PlayerWidth,_PlayerHeight);
                    x=_HorMargin;
                    y=_VerMargin;
                    int playerIndex=0;
                    for(int i=0;i<3;i++)
                    {
                        for(int j=0;j<3;j++)
                        {
                            Point location=new Point(x+j*(playerSize.Width+_SeparatorHorWidth)
                                ,y+i*(playerSize.Height+_SeparatorVerHeight));
                            this.DrawPlayer(this._PlayerList[playerIndex] as CtlLayout_ATLWebSurv,playerSize,location);
                            playerIndex++;
                        }
                    }
                    break;
                case ChannelType.THIRTEEN:
                    _PlayerWidth=(_PlayerWidth-_SeparatorHorWidth*3)/4;
                    _PlayerHeight=(_PlayerHeight-_SeparatorVerHeight*3)/4;
                    playerSize=new Size(_PlayerWidth,_PlayerHeight);
                    x=_HorMargin;
                    y=_VerMargin;
                    playerIndex=1;
                    // Player 0 spans a 2 by 2 block plus one separator. For example, cells 90 wide
                    // with a 5-pixel separator give a width of 185.
                    Size firstPlayerSize =new Size(playerSize.Width*2+this._SeparatorHorWidth
                        ,playerSize.Height*2+_SeparatorVerHeight);
                    this.DrawPlayer(this._PlayerList[0] as CtlLayout_ATLWebSurv,firstPlayerSize,new Point(x,y));
                    for(int i=0;i<4;i++)
                    {
                        for(int j=0;j<4;j++)
                        {
                            Point location=new Point(x+j*(playerSize.Width+_SeparatorHorWidth),
                                y+i*(playerSize.Height+_SeparatorVerHeight));
                            // Skips the four cells under the large player, and fills the remaining
                            // 12 cells row by row with players 1 to 12.
                            if(!(i==0&&j==0)&&!(i==0&&j==1)
                                &&!(i==1&&j==0)&&!(i==1&&j==1))
                            {
                                this.DrawPlayer(this._PlayerList[playerIndex] as CtlLayout_ATLWebSurv,playerSize,location);
                                playerIndex++;
                            }
                        }
                    }
                    break;
                case ChannelType.SIXTEEN:
                    // A full 4 by 4 grid, filled row by row with players 0 to 15.
                    _PlayerWidth=(_PlayerWidth-_SeparatorHorWidth*3)/4;
                    _PlayerHeight=(_PlayerHeight-_SeparatorVerHeight*3)/4;
                    playerSize=new Size(_PlayerWidth,_PlayerHeight);
                    x=_HorMargin;
                    y=_VerMargin;
                    playerIndex=0;
                    for(int i=0;i<4;i++)
                    {
                        for(int j=0;j<4;j++)
                        {
                            Point location=new Point(x+j*(playerSize.Width+_SeparatorHorWidth)
                                ,y+i*(playerSize.Height+_SeparatorVerHeight));
                            this.DrawPlayer(this._PlayerList[playerIndex] as CtlLayout_ATLWebSurv,playerSize,location);
                            playerIndex++;
                        }
                    }

                    break;
            }
        }
        private void CtlCameraLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            this.RedrawPlayers();
            // Invalidate repaints the panel after the players are moved.
            this.Invalidate();
        }

        private void player_CamerasStatusChanged(object sender, EventArgs e)
        {
            this._StatusChanged = true;
        }
        public void SaveLayout()
        {
            // Does nothing unless a player reported a change since the last save.
            if(!_StatusChanged)
                return;
            FrmLayoutName frm = new FrmLayoutName();
            if(frm.ShowDialog(this)==DialogResult.OK)
            {
                this._LayoutCollectionId=frm.CollectionId;
                // A CollectionId above -1 means the dialog chose an existing collection, so its
                // panes are replaced.
                if(_LayoutCollectionId>-1)//update
                {
                    if(MessageBox.Show("Overwrite the existed layout?","Confrim"
                        ,MessageBoxButtons.OKCancel)==DialogResult.OK)
                    {
                        // The old pane rows are deleted, then one row is added per player in list
                        // order. If the user cancels the overwrite, nothing is written and
                        // StatusChanged stays true, but the id and name below still take the
                        // dialog's values.
                        this._Coll.DeleteLayouts(_LayoutCollectionId);
                        foreach(Object obj in this._PlayerList)
                        {
                            CtlLayout_ATLWebSurv playerUpdate = (CtlLayout_ATLWebSurv)obj;
                            LayoutDetail lay = playerUpdate.CameraLayout;
                            this._Coll.AddLayout(lay, _LayoutCollectionId);
                        }
                        this._StatusChanged = false;
                    }
                }
                else//create new
                {
                    // Creates the collection row first, so AddLayout has an id to link each pane
                    // to.
                    _LayoutCollectionId= this._Coll.Create(frm.CollName);
                    foreach(Object obj in this._PlayerList)
                    {
                        CtlLayout_ATLWebSurv playerCreate = (CtlLayout_ATLWebSurv)obj;
                        LayoutDetail lay = playerCreate.CameraLayout;
                        this._Coll.AddLayout(lay, _LayoutCollectionId);
                        // The flag is cleared inside the loop, so with no players it would stay
                        // true.
                        this._StatusChanged = false;
                    }
                }
                // The name is taken from the dialog on both paths.
                this._LayoutName = frm.CollName;
            }
            frm.Dispose();
        }

        public void LoadLayout()
        {
            FrmLayoutName frm = new FrmLayoutName();
            if(frm.ShowDialog(this)==DialogResult.OK)
            {
                CLayoutCollection coll = new CLayoutCollection();
                this._LayoutCollectionId=frm.CollectionId;
                this._LayoutName = frm.CollName;
                // Only an existing collection, with an id above -1, is loaded.
                if(_LayoutCollectionId>-1)
                {
                    LayoutDetail[] layouts= coll.GetLayouts(_LayoutCollectionId);
                    // GetLayouts returns null when the collection has no panes, and in that case
                    // the current players are left as they are.
                    if(layouts==null)
                    {
                        frm.Dispose();
                        return;
                    }
                    if(layouts.Length!=this._PlayerList.Count)
                    {
                        // Rebuilds the players to match the stored pane count. A count other than
                        // 4, 9, 13 or 16 keeps the current Channel.
                        switch(layouts.Length)
                        {
                            case 4:
                                this.Channel=ChannelType.FOUR;
                                break;
                            case 9:
                                this.Channel=ChannelType.NINE;
                                break;
                            case 13:
                                this.Channel=ChannelType.THIRTEEN;
                                break;
                            case 16:
                                this.Channel=ChannelType.SIXTEEN;
                                break;
                        }
                    }
                    // layouts must have at least as many entries as _PlayerList, or layouts[i]
                    // throws IndexOutOfRangeException.
                    for (int i = 0; i < this._PlayerList.Count; i++)
                    {
                        CtlLayout_ATLWebSurv player = (CtlLayout_ATLWebSurv)_PlayerList[i];
                        // Pairs panes with players by index, in the ascending LayoutId order that
                        // GetLayouts returns.
                        player.LoadLayoutData(layouts[i]);
                    }                    
                }
            }
            frm.Dispose();
        }
    }
}
