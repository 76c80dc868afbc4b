/*
 * Hosts a multi-channel camera player next to a right-hand side panel and a toolbar. Header items
 * swap the side panel between a layout-file tree, an image-settings tree, a PTZ control and a
 * bandwidth slider with buttons. Most handlers act on the player that ctl4Channel1 currently
 * reports as selected, through its CtlPlayer and OcxPlayer. The toolbar starts helper executables
 * found beside this program, keeping one Process per helper so that a running one is not started
 * twice. Layout ids picked from the file tree are remembered per channel count so they can be
 * restored when that channel count is chosen again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Galdafen.CameraManager.Controls;
using Galdafen.CameraManager.Controls.Common;
using Galdafen.CameraManager.Controls.Cameras;


namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// Form Viewer.
	/// </summary>
	public class FrmViewer : System.Windows.Forms.Form
	{
		#region design
		/// <summary>
		/// Multi-channel player host; its CtlPlayer is the selected player used by the snapshot,
		/// rotate, image and bandwidth handlers.
		/// </summary>
		private Ctl4Channel ctl4Channel1;
		private System.Windows.Forms.Panel d3Panel1;
		private Galdafen.CameraManager.Controls.Common.OutItem oiFileList;
		private Galdafen.CameraManager.Controls.Common.OutItem oiImage;
		private Galdafen.CameraManager.Controls.Common.OutItem oiPTZ;
		private Galdafen.CameraManager.Controls.Common.OutItem oiGeneral;
		private Panel ContainerPanel;
		private TreeView _ImageTree;
		private TreeView _FileTree;
		private CtlPtz _Ptz;
		private ImageList imageListToolbar;
		private ToolBar toolBar;
		private ToolBarButton tbManager;
		private ToolBarButton tbRecord;
		private ToolBarButton tbPB;
		private ToolBarButton tbSnap;
		private ToolBarButton tbImage;
		private ToolBarButton tbRotate;
		private Galdafen.CameraManager.Controls.Common.OutItem oiBand;
		private TrackBar trackBar1;
		private PinkieControls.ButtonXP btnBandSetSingle;
		private PinkieControls.ButtonXP btnBandSetAll;
		private PinkieControls.ButtonXP btnBandCancel;
		/// <summary>
		/// Process objects are reused across clicks; an empty StartInfo.FileName means the helper
		/// was never launched, which is checked before HasExited because HasExited throws when no
		/// process was ever started.
		/// </summary>
		private System.Diagnostics.Process manageP;
		private System.Diagnostics.Process _RecordP;
		private ToolBarButton tbbStopRecord;
		private System.Diagnostics.Process _PlayBackP;
		/// <summary>
		/// 设计时变量
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion design
		/// <summary>
		/// Starts as FileList because the constructor puts _FileTree into ContainerPanel; clicking
		/// the item already shown returns early.
		/// </summary>
		private FormCommand _CurrentOutItem = FormCommand.Item_FileList;
		/// <summary>
		/// Remembered layout id per channel count; -1 means none chosen, and only positive values
		/// are applied when a channel count is loaded.
		/// </summary>
		private int _LayoutCollectionId_4 = -1;
		private int _LayoutCollectionId_9 = -1;
		private int _LayoutCollectionId_13 = -1;
		private int _LayoutCollectionId_16 = -1;

		/// <summary>
		/// Builds the side-panel contents in code after InitializeComponent, because they need the
		/// controls created there.
		/// </summary>
		public FrmViewer()
		{
			this.InitializeComponent();

			#region 框架
			// Colours and font shared by both trees and the PTZ control.
			this.ContainerPanel.Font = new Font("arial", 10F); 
			Color Highlight = Color.FromArgb(62,69,75); 
			Color Background = Color.Beige; 
			Font fntFont = new Font("arial", 10F); 
		
			
			// configure out items to set tag
			this.oiFileList.Tag = FormCommand.Item_FileList;
			this.oiPTZ.Tag = FormCommand.Item_Ptz;
			this.oiImage.Tag = FormCommand.Item_Image;
			this.oiBand.Tag = FormCommand.Item_BandWidth;

			// add event handler
			this.oiFileList.Click += new System.EventHandler(this.oiGeneral_Click);
			this.oiPTZ.Click += new System.EventHandler(this.oiGeneral_Click);
			this.oiImage.Click += new System.EventHandler(this.oiGeneral_Click);
			this.oiBand.Click += new System.EventHandler(this.oiGeneral_Click);

			// add handler to inform the player status
			this.ctl4Channel1.SelectedPlayerChangedHandler += new System.EventHandler(this.ctl4Channel1_SelectedPlayerChangedHandler);


			#region file tree
			// One root node with a child per layout collection; each child's Tag holds its
			// LayoutCollectionDetail, while the root has no Tag, so double-clicking it does
			// nothing.
			this._FileTree = new TreeView();
			this._FileTree.Nodes.Add(new TreeNode("Layout List"));
			CLayoutCollection collection = new CLayoutCollection();
			LayoutCollectionDetail[] _allCollections = collection.GetList();
			TreeNode _NewNode;
			// A null or empty list leaves the tree with just the root.
			if( _allCollections!=null && _allCollections.Length>0 )
			{
				foreach(LayoutCollectionDetail _col in _allCollections)
				{
					_NewNode = new TreeNode(_col.ToString());
					_NewNode.Tag = _col;
					this._FileTree.Nodes[0].Nodes.Add(_NewNode); 
				}
			}
			this._FileTree.Dock = DockStyle.Fill; 
			this._FileTree.ForeColor = Background; 
			this._FileTree.BackColor = Highlight; 
			this._FileTree.Font = fntFont; 
			this._FileTree.HideSelection = false;
			this._FileTree.DoubleClick+=new EventHandler(this._FileTree_DoubleClick);
			// Added now so the panel matches the initial _CurrentOutItem value of FileList.
			this.ContainerPanel.Controls.Add(this._FileTree);
			#endregion

			#region General tree
			// The root carries no FormCommand tag, so _GeneralTree_DoubleClick ignores it; only
			// the two child nodes act.
			this._ImageTree = new TreeView(); 
			// add two default child node in general child node
			this._ImageTree.Nodes.Add("Image Settings"); 
			_NewNode = new TreeNode("Rotate");
			_NewNode.Tag = FormCommand.Tree_Rotate;
			this._ImageTree.Nodes[0].Nodes.Add(_NewNode); 
			_NewNode = new TreeNode("Snap Shot");
			_NewNode.Tag = FormCommand.Tree_SnapShot;
			this._ImageTree.Nodes[0].Nodes.Add(_NewNode);
			this._ImageTree.Dock = DockStyle.Fill; 
			this._ImageTree.Font = fntFont; 
			this._ImageTree.ForeColor = Background; 
			this._ImageTree.BackColor = Highlight; 
			this._ImageTree.HideSelection = false;
			this._ImageTree.DoubleClick+=new EventHandler(this._GeneralTree_DoubleClick);
			// Created now but added to ContainerPanel only when the PTZ item is chosen.
			this._Ptz = new CtlPtz();
			this._Ptz.ForeColor = Background;
			this._Ptz.BackColor = Highlight; 
			this._Ptz.Dock = DockStyle.Fill; 
			#endregion


			// The slider runs from 10 to 100 and the handlers multiply its value by 10, so a value
			// of 25 sets a bandwidth of 250.
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.trackBar1.LargeChange = 10;
			this.trackBar1.Location = new System.Drawing.Point(8, 288);
			this.trackBar1.Maximum = 100;
			this.trackBar1.Minimum = 10;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(176, 56);
			this.trackBar1.SmallChange = 10;
			this.trackBar1.TabIndex = 43;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBar1.Value = 10;
			this.trackBar1.Dock = DockStyle.Top;

			// Positioned later in oiGeneral_Click, once the trackbar is in the panel and its
			// Bottom is known.
			this.btnBandSetAll = new PinkieControls.ButtonXP();
			this.btnBandSetSingle = new PinkieControls.ButtonXP();
			this.btnBandCancel = new PinkieControls.ButtonXP();
			this.btnBandSetSingle.Text = "Set Single";
			this.btnBandCancel.Text = "Cancel";
			this.btnBandSetAll.Text = "Set All";
			int _ButtonWidth = 80;
			this.btnBandCancel.Width = this.btnBandSetSingle.Width = this.btnBandSetAll.Width = _ButtonWidth;
			int _ButtonHeight = 24;
			this.btnBandCancel.Height = this.btnBandSetSingle.Height = this.btnBandSetAll.Height = _ButtonHeight;
			this.btnBandSetSingle.Click += new System.EventHandler(this.btnBandSetSingle_Click);
			this.btnBandSetAll.Click+=new EventHandler(btnBandSetAll_Click);
			this.btnBandCancel.Click+=new EventHandler(btnBandCancel_Click);

			// Created empty so the StartInfo.FileName test in toolBar_ButtonClick has something to
			// check from the first click.
			_PlayBackP = new System.Diagnostics.Process();
			_RecordP = new System.Diagnostics.Process();
			this.manageP = new Process();

			#endregion 框架
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Runs whatever the disposing flag is; the player host is also disposed in
			// FrmViewer_Closing.
			this.ctl4Channel1.Dispose();

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmViewer));
			this.ctl4Channel1 = new Ctl4Channel();
			this.d3Panel1 = new System.Windows.Forms.Panel();
			this.ContainerPanel = new System.Windows.Forms.Panel();
			this.oiBand = new Galdafen.CameraManager.Controls.Common.OutItem();
			this.oiFileList = new Galdafen.CameraManager.Controls.Common.OutItem();
			this.oiImage = new Galdafen.CameraManager.Controls.Common.OutItem();
			this.oiPTZ = new Galdafen.CameraManager.Controls.Common.OutItem();
			this.oiGeneral = new Galdafen.CameraManager.Controls.Common.OutItem();
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbManager = new System.Windows.Forms.ToolBarButton();
			this.tbRecord = new System.Windows.Forms.ToolBarButton();
			this.tbbStopRecord = new System.Windows.Forms.ToolBarButton();
			this.tbPB = new System.Windows.Forms.ToolBarButton();
			this.tbSnap = new System.Windows.Forms.ToolBarButton();
			this.tbImage = new System.Windows.Forms.ToolBarButton();
			this.tbRotate = new System.Windows.Forms.ToolBarButton();
			this.d3Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctl4Channel1
			// 
			this.ctl4Channel1.BackColor = System.Drawing.Color.LightSlateGray;
			this.ctl4Channel1.CtlPlayer = null;
			this.ctl4Channel1.LayoutCollectionId = -1;
			this.ctl4Channel1.Location = new System.Drawing.Point(40, 56);
			this.ctl4Channel1.Name = "ctl4Channel1";
			this.ctl4Channel1.Size = new System.Drawing.Size(368, 296);
			this.ctl4Channel1.TabIndex = 9;
			// 
			// d3Panel1
			// 
			this.d3Panel1.Controls.Add(this.ContainerPanel);
			this.d3Panel1.Controls.Add(this.oiBand);
			this.d3Panel1.Controls.Add(this.oiFileList);
			this.d3Panel1.Controls.Add(this.oiImage);
			this.d3Panel1.Controls.Add(this.oiPTZ);
			this.d3Panel1.Controls.Add(this.oiGeneral);
			this.d3Panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.d3Panel1.Location = new System.Drawing.Point(448, 39);
			this.d3Panel1.Name = "d3Panel1";
			this.d3Panel1.Size = new System.Drawing.Size(200, 400);
			this.d3Panel1.TabIndex = 25;
			// 
			// ContainerPanel
			// 
			this.ContainerPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(69)), ((System.Byte)(75)));
			this.ContainerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContainerPanel.Location = new System.Drawing.Point(0, 0);
			this.ContainerPanel.Name = "ContainerPanel";
			this.ContainerPanel.Size = new System.Drawing.Size(200, 240);
			this.ContainerPanel.TabIndex = 8;
			// 
			// oiBand
			// 
			this.oiBand.CapText = "Band Width Settings";
			this.oiBand.ColorActiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.oiBand.ColorActiveLow = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.oiBand.ColorInactiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(90)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.oiBand.ColorInactiveLow = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(55)), ((System.Byte)(145)));
			this.oiBand.Cursor = System.Windows.Forms.Cursors.Hand;
			this.oiBand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oiBand.HoverColor = System.Drawing.Color.Silver;
			this.oiBand.IsActive = false;
			this.oiBand.Location = new System.Drawing.Point(0, 240);
			this.oiBand.Name = "oiBand";
			this.oiBand.Size = new System.Drawing.Size(200, 32);
			this.oiBand.TabIndex = 9;
			this.oiBand.TextColor = System.Drawing.Color.Black;
			// 
			// oiFileList
			// 
			this.oiFileList.CapText = "File List";
			this.oiFileList.ColorActiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.oiFileList.ColorActiveLow = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.oiFileList.ColorInactiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(90)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.oiFileList.ColorInactiveLow = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(55)), ((System.Byte)(145)));
			this.oiFileList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.oiFileList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oiFileList.HoverColor = System.Drawing.Color.Silver;
			this.oiFileList.IsActive = false;
			this.oiFileList.Location = new System.Drawing.Point(0, 272);
			this.oiFileList.Name = "oiFileList";
			this.oiFileList.Size = new System.Drawing.Size(200, 32);
			this.oiFileList.TabIndex = 7;
			this.oiFileList.TextColor = System.Drawing.Color.Black;
			// 
			// oiImage
			// 
			this.oiImage.CapText = "Image Settings";
			this.oiImage.ColorActiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.oiImage.ColorActiveLow = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.oiImage.ColorInactiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(90)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.oiImage.ColorInactiveLow = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(55)), ((System.Byte)(145)));
			this.oiImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.oiImage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oiImage.HoverColor = System.Drawing.Color.Silver;
			this.oiImage.IsActive = false;
			this.oiImage.Location = new System.Drawing.Point(0, 304);
			this.oiImage.Name = "oiImage";
			this.oiImage.Size = new System.Drawing.Size(200, 32);
			this.oiImage.TabIndex = 6;
			this.oiImage.TextColor = System.Drawing.Color.Black;
			// 
			// oiPTZ
			// 
			this.oiPTZ.CapText = "PTZ Control";
			this.oiPTZ.ColorActiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.oiPTZ.ColorActiveLow = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.oiPTZ.ColorInactiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(90)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.oiPTZ.ColorInactiveLow = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(55)), ((System.Byte)(145)));
			this.oiPTZ.Cursor = System.Windows.Forms.Cursors.Hand;
			this.oiPTZ.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oiPTZ.HoverColor = System.Drawing.Color.Silver;
			this.oiPTZ.IsActive = false;
			this.oiPTZ.Location = new System.Drawing.Point(0, 336);
			this.oiPTZ.Name = "oiPTZ";
			this.oiPTZ.Size = new System.Drawing.Size(200, 32);
			this.oiPTZ.TabIndex = 5;
			this.oiPTZ.TextColor = System.Drawing.Color.Black;
			// 
			// oiGeneral
			// 
			this.oiGeneral.CapText = "General";
			this.oiGeneral.ColorActiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(225)), ((System.Byte)(155)));
			this.oiGeneral.ColorActiveLow = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(78)));
			this.oiGeneral.ColorInactiveHigh = System.Drawing.Color.FromArgb(((System.Byte)(90)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.oiGeneral.ColorInactiveLow = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(55)), ((System.Byte)(145)));
			this.oiGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
			this.oiGeneral.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oiGeneral.HoverColor = System.Drawing.Color.Silver;
			this.oiGeneral.IsActive = false;
			this.oiGeneral.Location = new System.Drawing.Point(0, 368);
			this.oiGeneral.Name = "oiGeneral";
			this.oiGeneral.Size = new System.Drawing.Size(200, 32);
			this.oiGeneral.TabIndex = 4;
			this.oiGeneral.TextColor = System.Drawing.Color.Black;
			this.oiGeneral.Visible = false;
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ImageSize = new System.Drawing.Size(27, 27);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Lime;
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbManager,
																					   this.tbRecord,
																					   this.tbbStopRecord,
																					   this.tbPB,
																					   this.tbSnap,
																					   this.tbImage,
																					   this.tbRotate});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolbar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(648, 39);
			this.toolBar.TabIndex = 26;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.Wrappable = false;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbManager
			// 
			this.tbManager.ImageIndex = 5;
			this.tbManager.Tag = "Manager";
			this.tbManager.ToolTipText = "Open Manager";
			// 
			// tbRecord
			// 
			this.tbRecord.ImageIndex = 6;
			this.tbRecord.Tag = "Record";
			this.tbRecord.ToolTipText = "Start Record";
			// 
			// tbbStopRecord
			// 
			this.tbbStopRecord.ImageIndex = 0;
			this.tbbStopRecord.Tag = "StopRecord";
			this.tbbStopRecord.ToolTipText = "Stop Record";
			// 
			// tbPB
			// 
			this.tbPB.ImageIndex = 13;
			this.tbPB.Tag = "PB";
			this.tbPB.ToolTipText = "Open Playback";
			// 
			// tbSnap
			// 
			this.tbSnap.ImageIndex = 4;
			this.tbSnap.Tag = "Snap";
			this.tbSnap.ToolTipText = "Have a snap shot";
			// 
			// tbImage
			// 
			this.tbImage.ImageIndex = 1;
			this.tbImage.Tag = "Image";
			this.tbImage.ToolTipText = "Image Settings";
			// 
			// tbRotate
			// 
			this.tbRotate.ImageIndex = 8;
			this.tbRotate.Tag = "Rotate";
			this.tbRotate.ToolTipText = "Rotate Image";
			// 
			// FrmViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(648, 439);
			this.Controls.Add(this.d3Panel1);
			this.Controls.Add(this.ctl4Channel1);
			this.Controls.Add(this.toolBar);
			this.Name = "FrmViewer";
			this.Text = "Galdafen WebSurv Viewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmViewer_Closing);
			this.SizeChanged += new System.EventHandler(this.FrmViewer_SizeChanged);
			this.Load += new System.EventHandler(this.FrmViewer_Load);
			this.d3Panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region handle sizechange,load, closing event
		private void FrmViewer_SizeChanged(object sender, System.EventArgs e)
		{
			this.SetPlayerPanelSize();
		}

		/// <summary>
		/// The player fills the area left of the side panel and below the toolbar. With a form 648
		/// wide and a 200-wide panel, it gets 648 - 200 - 35 = 413.
		/// </summary>
		private void SetPlayerPanelSize()
		{
			this.ctl4Channel1.Left = 10;
			this.ctl4Channel1.Top = this.toolBar.Height;
			this.ctl4Channel1.Width = this.Width - this.d3Panel1.Width - 35;
			this.ctl4Channel1.Height = this.Height - this.toolBar.Height - 45;
		}

		/// <summary>
		/// Application.Exit does not stop this method, so the sizing call still runs.
		/// </summary>
		private void FrmViewer_Load(object sender, System.EventArgs e)
		{
			if( Settings.CurrUser==null )
			{
				Application.Exit();
			}
			this.SetPlayerPanelSize();
		}

		private void FrmViewer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// dispose player instance
			this.ctl4Channel1.Dispose();
		}
		#endregion handle sizechange,load, closing event

		
		#region handle item click event
		/// <summary>
		/// Replaces the side panel's content with the control matching the clicked item's tag.
		/// </summary>
		private void oiGeneral_Click(object sender, System.EventArgs e)
		{
			// switch item show
			if( ((OutItem)sender).Tag is FormCommand )
			{
				FormCommand _NewItem = (FormCommand)((OutItem)sender).Tag;
				if( _NewItem==this._CurrentOutItem )
				{
					return;
				}
				this._CurrentOutItem = _NewItem;

				switch( _NewItem )
				{
					// Records the item as current but leaves the panel content unchanged.
					case FormCommand.Item_General:
						break;
					case FormCommand.Item_FileList:
						if( this.ContainerPanel.Controls.Count>0 )
						{
							ContainerPanel.Controls.Clear();
						}
						this.ContainerPanel.Controls.Add(_FileTree);
						break;
					case FormCommand.Item_Image:
						if( this.ContainerPanel.Controls.Count>0 )
						{
							ContainerPanel.Controls.Clear();
						}
						this.ContainerPanel.Controls.Add(_ImageTree);
						break;
					case FormCommand.Item_Ptz:
						if( this.ContainerPanel.Controls.Count>0 )
						{
							ContainerPanel.Controls.Clear();
						}
						this.ContainerPanel.Controls.Add(_Ptz);
						break;
					case FormCommand.Item_BandWidth:
						if( this.ContainerPanel.Controls.Count>0 )
						{
							ContainerPanel.Controls.Clear();
						}
						this.ContainerPanel.Controls.Add(this.trackBar1);
						this.ContainerPanel.Controls.Add(this.btnBandSetSingle);
						this.ContainerPanel.Controls.Add(this.btnBandCancel);
						this.ContainerPanel.Controls.Add(this.btnBandSetAll);
						// Buttons are stacked 10 pixels apart under the trackbar. If its bottom is
						// 56, they land at tops 66, 100 and 134, since each button is 24 high.
						this.btnBandCancel.Left = this.btnBandSetSingle.Left = this.btnBandSetAll.Left = 10;
						this.btnBandSetSingle.Top = this.trackBar1.Bottom + 10;
						this.btnBandSetAll.Top = this.btnBandSetSingle.Bottom + 10;
						this.btnBandCancel.Top = this.btnBandSetAll.Bottom + 10;
						break;
				}
			}
		}

		/// <summary>
		/// Acts on the selected node's FormCommand tag. Nodes without one, including the root, are
		/// ignored.
		/// </summary>
		private void _GeneralTree_DoubleClick(object sender, EventArgs e)
		{
			// distinguish which node was double clicked and roll out 
			TreeView _Tree = (TreeView)sender;
			if( _Tree.SelectedNode==null )
			{
				return;
			}

			if( !(_Tree.SelectedNode.Tag is FormCommand) )
			{
				return;
			}

			FormCommand _Command = (FormCommand)_Tree.SelectedNode.Tag;
			FrmImageSettings _Settings;
			switch(_Command)
			{
				case FormCommand.Tree_LoadFoure:
				{
					this.ctl4Channel1.Channel = ChannelType.FOUR;
					// A non-positive id (-1 when no layout was picked for this channel count)
					// leaves the host's current layout in place.
					if( this._LayoutCollectionId_4>0 )
					{
						this.ctl4Channel1.LayoutCollectionId = this._LayoutCollectionId_4;
					}
					break;
				}
				case FormCommand.Tree_LoadNine:
				{
					this.ctl4Channel1.Channel = ChannelType.NINE;
					if( this._LayoutCollectionId_9>0 )
					{
						this.ctl4Channel1.LayoutCollectionId = this._LayoutCollectionId_9;
					}
					break;
				}
				case FormCommand.Tree_LoadThirteen:
				{
					this.ctl4Channel1.Channel = ChannelType.THIRTEEN;
					if( this._LayoutCollectionId_13>0 )
					{
						this.ctl4Channel1.LayoutCollectionId = this._LayoutCollectionId_13;
					}
					break;
				}
				case FormCommand.Tree_LoadSixteen:
				{
					this.ctl4Channel1.Channel = ChannelType.SIXTEEN;
					if( this._LayoutCollectionId_16>0 )
					{
						this.ctl4Channel1.LayoutCollectionId = this._LayoutCollectionId_16;
					}
					break;
				}
				
				case FormCommand.Tree_Rotate:
				{
					if( this.ctl4Channel1.CtlPlayer==null || this.ctl4Channel1.CtlPlayer.OcxPlayer==null )
					{
						break;
					}
					// Toggles between 0 and 1; any non-zero value becomes 0.
					if( this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate==0 )
					{
						this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate = 1;
					}
					else
					{
						this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate = 0;
					}
					break;
				}
				case FormCommand.Tree_SnapShot:
				{
					if( this.ctl4Channel1.CtlPlayer==null || !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null )
					{
						break;
					}
					this.ctl4Channel1.CtlPlayer.OcxPlayer.DownloadNum = 1;
					this.ctl4Channel1.CtlPlayer.OcxPlayer.DownloadPrefix = this.ctl4Channel1.CtlPlayer.OcxPlayer.Url.ToLower().Trim().Replace("http://","").Replace(":","_");
					this.ctl4Channel1.CtlPlayer.OcxPlayer.Download = 1;
					break;
				}
				case FormCommand.Tree_ImageSettings:
				{
					if( !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null 
						|| this.ctl4Channel1.CtlPlayer.OcxPlayer.Url==null || this.ctl4Channel1.CtlPlayer.OcxPlayer.Url.Trim().Length==0 )
					{
						return;
					}
					// The wait cursor covers only the dialog's construction; ShowDialog is modal
					// and blocks until it closes.
					this.Cursor = Cursors.WaitCursor;
					_Settings = new FrmImageSettings(this.ctl4Channel1.CtlPlayer.OcxPlayer);
					this.Cursor = Cursors.Default;
					_Settings.ShowDialog(this);
					break;
				}
				case FormCommand.Tree_LayoutFile:
					break;
			}
		}

		/// <summary>
		/// Assigns the picked layout to the player host, then stores its id under the current
		/// channel count so Tree_Load* can restore it later.
		/// </summary>
		private void _FileTree_DoubleClick(object sender, EventArgs e)
		{
			// A null Tag, as on the root node, returns before the cast.
			if( this._FileTree.SelectedNode==null || this._FileTree.SelectedNode.Tag==null )
			{
				return;
			}
			LayoutCollectionDetail _CameraLayout = (LayoutCollectionDetail)this._FileTree.SelectedNode.Tag;
			this.ctl4Channel1.CameraLayout = _CameraLayout;
			switch(this.ctl4Channel1.Channel)
			{
				case ChannelType.FOUR:
					this._LayoutCollectionId_4 = _CameraLayout.Id;
					break;
				case ChannelType.NINE:
					this._LayoutCollectionId_9 = _CameraLayout.Id;
					break;
				case ChannelType.THIRTEEN:
					this._LayoutCollectionId_13 = _CameraLayout.Id;
					break;
				case ChannelType.SIXTEEN:
					this._LayoutCollectionId_16 = _CameraLayout.Id;
					break;
			}
		}


		#endregion handle item click event

		#region handle toolbar button click
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button's Tag string; buttons without a tag do nothing.
			if( e.Button.Tag==null || e.Button.Tag.ToString().Length==0 )
			{
				return;
			}
			string _ButtonTag = e.Button.Tag.ToString();
			string _PlayBackFileName = "PlayBackforVC.exe";
			string _RecordFileName = "record.exe";
			string _ManageFileName = "Galdafen.CameraManager.exe";
			string _FileName = Application.ExecutablePath;
			// Keeps the path up to and including the last backslash, so "dir\viewer.exe" becomes
			// "dir\"; the helper's file name is appended to that.
			_FileName = _FileName.Substring(0, _FileName.LastIndexOf("\\") + 1);
			switch(_ButtonTag)
			{
				case "Manager":
				{
					_FileName = _FileName + _ManageFileName;
					if( !System.IO.File.Exists(_FileName) )
					{
						MessageBox.Show("Cannot find the file!");
						return;
					}
					// Returns only if this Process was launched before and is still running; on
					// first use FileName is empty, so HasExited is not evaluated.
					if(this.manageP.StartInfo.FileName!=null 
						&& this.manageP.StartInfo.FileName.Length>0 
						&& !this.manageP.HasExited)
					{
						return;
					}
					try
					{ 
						manageP.StartInfo.FileName = _FileName;
						manageP.StartInfo.Arguments = "";
						manageP.Start();
					}
					catch(System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					break;
				}
				case "Record":
				{
					_FileName = _FileName + _RecordFileName;
					if( !System.IO.File.Exists(_FileName) )
					{
						MessageBox.Show("Cannot find the file!");
						return;
					}
					if(this._RecordP.StartInfo.FileName!=null 
						&& this._RecordP.StartInfo.FileName.Length>0 
						&& !this._RecordP.HasExited)
					{
						return;
					}
					try
					{ 
						_RecordP.StartInfo.FileName = _FileName;
						_RecordP.StartInfo.Arguments = "";
						_RecordP.Start();
					}
					catch(System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					break;
				}
				case "StopRecord":
				{
					try
					{
						// Asks the record helper's window to close; any exception, such as when it
						// was never started, is swallowed.
						_RecordP.CloseMainWindow();
					}
					catch{}
					break;
				}
				case "PB":
				{
					_FileName = _FileName + _PlayBackFileName;
					if( !System.IO.File.Exists(_FileName) )
					{
						MessageBox.Show("Cannot find the file!");
						return;
					}
					if(this._PlayBackP.StartInfo.FileName!=null 
						&& this._PlayBackP.StartInfo.FileName.Length>0 
						&& !this._PlayBackP.HasExited)
					{
						return;
					}
					try
					{ 
						// Unlike the manager and record cases, a fresh Process is created for each
						// playback launch.
						this._PlayBackP = new Process();
						this._PlayBackP.StartInfo.FileName = _FileName;
						this._PlayBackP.StartInfo.Arguments = "";
						this._PlayBackP.Start();
					}
					catch(System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					break;
				}
				case "Snap":
				{
					OcxSnap();
					break;
				}
				case "Image":
				{
					OcxImage();
					break;
				}
				case "Rotate":
				{
					OcxRotate();
					break;
				}
			}
		}

		/// <summary>
		/// Same 0/1 toggle as the Rotate tree node, but this path also requires the player to be
		/// connected.
		/// </summary>
		private void OcxRotate()
		{
			if( this.ctl4Channel1.CtlPlayer==null || !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null )
			{
				return;
			}
			if( this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate==0 )
			{
				this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate = 1;
			}
			else
			{
				this.ctl4Channel1.CtlPlayer.OcxPlayer.Rotate = 0;
			}
		}

		/// <summary>
		/// Same dialog as the Image Settings node, but disposed once it closes.
		/// </summary>
		private void OcxImage()
		{
			if( this.ctl4Channel1.CtlPlayer==null || !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null )
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			FrmImageSettings _Settings = new FrmImageSettings(this.ctl4Channel1.CtlPlayer.OcxPlayer);
			this.Cursor = Cursors.Default;
			_Settings.ShowDialog(this);
			_Settings.Dispose();
		}

		/// <summary>
		/// Same snapshot steps as the tree node, but this path does not require IsConnected, only a
		/// non-null URL.
		/// </summary>
		private void OcxSnap()
		{
			if( this.ctl4Channel1.CtlPlayer==null || this.ctl4Channel1.CtlPlayer.OcxPlayer==null || this.ctl4Channel1.CtlPlayer.OcxPlayer.Url==null )
			{
				return;
			}
			this.ctl4Channel1.CtlPlayer.OcxPlayer.DownloadNum = 1;
			this.ctl4Channel1.CtlPlayer.OcxPlayer.DownloadPrefix = this.ctl4Channel1.CtlPlayer.OcxPlayer.Url.ToLower().Trim().Replace("http://","").Replace(":","_");
			this.ctl4Channel1.CtlPlayer.OcxPlayer.Download = 1;

		}


		#endregion handle toolbar button click

		#region band width change
		/// <summary>
		/// Stores slider value × 10 on the selected player, then persists it through SetBandToDB;
		/// nothing happens without a connected player with a URL.
		/// </summary>
		private void btnBandSetSingle_Click(object sender, System.EventArgs e)
		{
			if( this.ctl4Channel1.CtlPlayer==null || !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null 
				|| this.ctl4Channel1.CtlPlayer.OcxPlayer.Url==null || this.ctl4Channel1.CtlPlayer.OcxPlayer.Url.Trim().Length==0 )
			{
				return;
			}
			this.ctl4Channel1.CtlPlayer.BandWidth = this.trackBar1.Value*10;
			this.ctl4Channel1.CtlPlayer.SetBandToDB();
		}

		/// <summary>
		/// Passes slider value × 10 to the host for all players; no selected player is needed.
		/// </summary>
		private void btnBandSetAll_Click(object sender, EventArgs e)
		{
			if( this.trackBar1.Value<10 )
			{
				return;
			}
			this.ctl4Channel1.SetBandToDB(this.trackBar1.Value*10);
		}

		/// <summary>
		/// Restores the slider from the player's stored bandwidth by integer division, so 255 gives
		/// 25; the result must fall in the slider's 10–100 range.
		/// </summary>
		private void btnBandCancel_Click(object sender, EventArgs e)
		{
			if( this.ctl4Channel1.CtlPlayer==null || !this.ctl4Channel1.CtlPlayer.IsConnected || this.ctl4Channel1.CtlPlayer.OcxPlayer==null 
				|| this.ctl4Channel1.CtlPlayer.OcxPlayer.Url==null || this.ctl4Channel1.CtlPlayer.OcxPlayer.Url.Trim().Length==0 )
			{
				return;
			}
			this.trackBar1.Value = this.ctl4Channel1.CtlPlayer.BandWidth/10;
		}
		#endregion band width change

		#region player change selection event handler
		/// <summary>
		/// Keeps the bandwidth slider and the PTZ control in step with the newly selected player;
		/// the slider uses the same divide-by-10 mapping as Cancel.
		/// </summary>
		private void ctl4Channel1_SelectedPlayerChangedHandler(object sender, System.EventArgs e)
		{
			this.trackBar1.Value = this.ctl4Channel1.CtlPlayer.BandWidth/10;
			this._Ptz.Player = this.ctl4Channel1.CtlPlayer;
		}
		#endregion 
	}
}
