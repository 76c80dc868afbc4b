/*
 * Draws one framed tile that stands for a group of cameras: a caption along the top, the number of
 * cameras in its LayoutDetail in large type, and a red border while it is the active tile among
 * its siblings. Cameras arrive by drag and drop. A context menu opens rotation and channel dialogs
 * on the layout or clears it. Drops, clearing and confirmed dialogs raise CamerasStatusChanged,
 * and gaining focus raises PanelActive. The camera list and rotate time can be written to and read
 * back from an XML string through XmlDes, or the layout can be replaced whole with LoadLayoutData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using Blue.Windows;

using Galdafen.CameraManager.Controls.Viwers;
using Galdafen.CameraManager.Controls.ChannelSetting;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Summary description for CtlLayout_ATLWebSurv.
	/// </summary>
	public class CtlLayout_ATLWebSurv : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Colour used for both the caption and the camera count.
		/// </summary>
		private Color _TextColor = Color.Orange;
		/// <summary>
		/// Border colour while Active; an inactive tile paints its border in BackColor so it blends
		/// into the background.
		/// </summary>
		private Color _activeFrameColor= Color.Red;
		/// <summary>
		/// Written to and read from the rotatetime XML attribute; it stays -1 until set through
		/// RotateTime or XmlDes.
		/// </summary>
		private int _RotateTime =-1;

        /// <summary>
        /// Camera list shown and edited by this tile; LoadLayoutData replaces it, while drops and
        /// the XmlDes setter add to it.
        /// </summary>
        private LayoutDetail _Layout;

		public CtlLayout_ATLWebSurv()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            this._Layout = new LayoutDetail();

            // Drag handling is wired here rather than in InitializeComponent; DragEnter accepts
            // every drag and DragDrop filters by payload.
            this.AllowDrop = true;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CtlLayout_ATLWebSurv_DragDrop);            
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CtlLayout_ATLWebSurv_DragEnter);
		}

        

        /// <summary>
        /// Backing delegate for PanelActive; OnEnter is the only place that invokes it.
        /// </summary>
        private System.EventHandler PanelActiveEvent;
        public event EventHandler PanelActive
        {
            add
            {
                PanelActiveEvent += value;
            }
            remove
            {
                PanelActiveEvent -= value;
            }
        }

        /// <summary>
        /// Backing delegate for CamerasStatusChanged; it is invoked only through
        /// OnCamerasStatusChanged.
        /// </summary>
        private System.EventHandler CamerasStatusChangedEvent;
        public event EventHandler CamerasStatusChanged
        {
            add
            {
                CamerasStatusChangedEvent += value;
            }
            remove
            {
                CamerasStatusChangedEvent -= value;
            }
        }


		/// <summary> 
		/// Clean up any resources being used.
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

        /// <summary>
        /// Number of entries in the layout's camera list, the same figure OnPaint draws in the
        /// tile.
        /// </summary>
        public int CameCount
        {
            get{return this._Layout.CameArray.Count;}
        }

        public LayoutDetail CameraLayout
        {
            get { return this._Layout; }
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtlLayout_ATLWebSurv));
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.miRotate = new System.Windows.Forms.MenuItem();
			this.miChnel = new System.Windows.Forms.MenuItem();
			this.miClear = new System.Windows.Forms.MenuItem();

			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.miRotate,
																						  this.miChnel,
																						  this.miClear});

			this.contextMenu1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu1.RightToLeft")));

			this.miRotate.Enabled = ((bool)(resources.GetObject("miRotate.Enabled")));
			this.miRotate.Index = 0;
			this.miRotate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miRotate.Shortcut")));
			this.miRotate.ShowShortcut = ((bool)(resources.GetObject("miRotate.ShowShortcut")));
			this.miRotate.Text = resources.GetString("miRotate.Text");
			this.miRotate.Visible = ((bool)(resources.GetObject("miRotate.Visible")));
			this.miRotate.Click += new System.EventHandler(this.miRotate_Click);

			this.miChnel.Enabled = ((bool)(resources.GetObject("miChnel.Enabled")));
			this.miChnel.Index = 1;
			this.miChnel.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miChnel.Shortcut")));
			this.miChnel.ShowShortcut = ((bool)(resources.GetObject("miChnel.ShowShortcut")));
			this.miChnel.Text = resources.GetString("miChnel.Text");
			this.miChnel.Visible = ((bool)(resources.GetObject("miChnel.Visible")));
			this.miChnel.Click += new System.EventHandler(this.miChnel_Click);

			this.miClear.Enabled = ((bool)(resources.GetObject("miClear.Enabled")));
			this.miClear.Index = 2;
			this.miClear.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miClear.Shortcut")));
			this.miClear.ShowShortcut = ((bool)(resources.GetObject("miClear.ShowShortcut")));
			this.miClear.Text = resources.GetString("miClear.Text");
			this.miClear.Visible = ((bool)(resources.GetObject("miClear.Visible")));
			this.miClear.Click += new System.EventHandler(this.miClear_Click);


			// 
			// CtlLayout_ATLWebSurv
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ContextMenu = this.contextMenu1;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CtlLayout_ATLWebSurv";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion


#region Control Methods
		/// <summary>
		/// Text property, display in the designer with default value.
		/// </summary>
		[
		Category("Appearance"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		DefaultValue("I LOVE ALICE"),
		Description("Text that is displayed in the label.")
		]
		public override string Text 
		{
			
			get {return base.Text;} 
			set 
			{
				// Repaints the whole control so a new caption shows at once.
				base.Text = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Paints the 2-pixel frame first, then the caption, then the camera count in 20-point
		/// Arial at (15, 50). The caption is clipped to a 20-pixel band starting 4 pixels in and is
		/// trimmed with an ellipsis instead of wrapping.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
            SolidBrush brushActive;
            if (_active)
            {
                brushActive = new SolidBrush(this._activeFrameColor);
            }
            else 
            {
                brushActive = new SolidBrush(BackColor);
            }
            DrawFrame(e.Graphics,brushActive);

            Brush brushText = new SolidBrush(this._TextColor);
            
            RectangleF rectf = new RectangleF(4, 0, Width-4, 20);
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming=StringTrimming.EllipsisCharacter;

            e.Graphics.DrawString(this.Text, this.Font, brushText, rectf,sf);

            // The brushes, the font and the string format are created on every paint and disposed
            // below, so no GDI handle outlives a paint.
            Font CameFont = new Font("Arial", 20);
            rectf = new RectangleF(15,50,50, 50);
            e.Graphics.DrawString(_Layout.CameArray.Count.ToString(),CameFont,brushText,rectf,sf);
            CameFont.Dispose();
            brushText.Dispose();
            brushActive.Dispose();
            sf.Dispose();

			base.OnPaint(e);
		}
        
        /// <summary>
        /// Fills four 2-pixel strips along the control's edges, with the side strips fitting
        /// between the top and bottom ones without overlap. For a 100x80 tile they are (0,0,100,2)
        /// top, (0,2,2,76) left, (98,2,2,76) right and (0,78,100,2) bottom.
        /// </summary>
        private void DrawFrame(Graphics g, SolidBrush sb) 
        {
            g.FillRectangle(sb, new Rectangle(0, 0, this.Width, 2));
            g.FillRectangle(sb, new Rectangle(0, 2, 2 , this.Height - 4));
            g.FillRectangle(sb, new Rectangle(Width - 2, 2, 2, Height - 4));
            g.FillRectangle(sb, new Rectangle(0, Height -2, Width, 2));
        }
        #endregion
       
        #region event
        /// <summary>
        /// Focus entering the tile makes it the only active sibling and then notifies listeners,
        /// which already see Active as true.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            this.Active = true;
            if (this.PanelActiveEvent != null)
            {
                PanelActiveEvent(this, EventArgs.Empty);
            }
            base.OnEnter (e);
        }

        

        /// <summary>
        /// Losing focus only removes the highlight; no event is raised.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            this.Active = false;

            base.OnLeave (e);
        }

        /// <summary>
        /// Only data carrying a CameraDropEventArgs is used; any other drop is ignored. The
        /// camera's Id is handed to the layout, the tile becomes active, and listeners learn that
        /// the camera set changed.
        /// </summary>
        private void CtlLayout_ATLWebSurv_DragDrop(object sender, DragEventArgs e)
        {
            CameraDropEventArgs arg = e.Data.GetData(typeof(CameraDropEventArgs)) as CameraDropEventArgs;
            if (arg == null)
            {
                return;
            }
            
            this._Layout.AddCame(arg.Camera.Id);

            //刷新绘图
            this.Invalidate(new Rectangle(4, 50, this.Width, 20));
            // Highlights the tile that just received a camera, which also removes the highlight
            // from its siblings.
            this.Active = true;

            //事件
            this.OnCamerasStatusChanged();
        }

        /// <summary>
        /// Every drag is offered a copy effect whatever it carries, so the check for a usable
        /// payload happens only on drop.
        /// </summary>
        private void CtlLayout_ATLWebSurv_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect=DragDropEffects.Copy;   
        }

        
        
        private bool _active=false;

        [
        Category("Appearance"),
        DefaultValue(false),
        Description("The active state of the caption, draws the caption with different gradient colors.")
        ]
        public bool Active 
        {

            get {return this._active;} 
            // Setting true clears Active on every other CtlLayout_ATLWebSurv in the same parent,
            // so at most one of them is highlighted; this requires the tile to have a parent.
            // Setting false touches only this tile, which keeps the sibling loop from recursing.
            set {
                this._active=value;
                if (value)
                {
                    Control parent = this.Parent;
                    foreach(Control ctl in parent.Controls)
                    {
                        if (ctl is CtlLayout_ATLWebSurv && ctl!=this)
                        {
                            (ctl as CtlLayout_ATLWebSurv).Active=false;
                        }
                    }
                }
                this.Invalidate();
            }
        }
#endregion

#region Menu
        /// <summary>
        /// Opens the rotate dialog on the current layout only when it holds at least one camera.
        /// Only an OK result counts as a change, and the dialog is disposed either way.
        /// </summary>
        private void miRotate_Click(object sender, System.EventArgs e)
        {
            if (this._Layout.CameArray.Count > 0)
            {
                FrmLayout_RotateSetting frm = new FrmLayout_RotateSetting(this._Layout);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.OnCamerasStatusChanged();
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// Empties the camera list in place and repaints the area where the count is drawn. It
        /// raises CamerasStatusChanged even if the list was already empty.
        /// </summary>
        public void Clear()
        {
            this._Layout.CameArray.Clear();
            this.Invalidate(new Rectangle(15,50,50,50));
            
            //事件
            this.OnCamerasStatusChanged();
        }

        /// <summary>
        /// Works like miRotate_Click but for the channel dialog; an OK here also repaints the band
        /// just below the caption.
        /// </summary>
        private void miChnel_Click(object sender, System.EventArgs e)
        {
            if (this._Layout.CameArray.Count > 0)
            {
                FrmLayout_ChanelEdit frm = new FrmLayout_ChanelEdit(this._Layout);
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    //刷新绘图
                    this.Invalidate(new Rectangle(4, 50, this.Width, 20));

                    //事件
                    this.OnCamerasStatusChanged();
                }
                frm.Dispose();
            }
        }

        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem miRotate;
        private System.Windows.Forms.MenuItem miChnel;
        private System.Windows.Forms.MenuItem miClear;

        /// <summary>
        /// Raises CamerasStatusChanged with empty arguments; with no subscribers it does nothing.
        /// </summary>
        private void OnCamerasStatusChanged()
        {
            if (this.CamerasStatusChangedEvent != null)
            {
                this.CamerasStatusChangedEvent(this, EventArgs.Empty);
            }
        }

        private void miClear_Click(object sender, System.EventArgs e)
        {
            this.Clear();
        }

#endregion

        #region props
        /// <summary>
        /// Plain accessor for the value XmlDes writes as rotatetime; setting it raises no event and
        /// does not repaint.
        /// </summary>
        public int RotateTime {
            get{return this._RotateTime;}
            set{this._RotateTime = value;}
        }

        /// <summary>
        /// The getter builds a cameras element with a rotatetime attribute and one camera child per
        /// list entry. Each child carries mac, channel, ip, port, rootpass, PtzControl and
        /// SnapshotDir, and each entry is expected to be a CameraEntity. With no cameras and the
        /// default rotate time, the result is a lone cameras element with rotatetime "-1".
        /// </summary>
        public string XmlDes {
            get { 
                XmlDocument xmldoc= new XmlDocument();
                // The element is never attached to the document, which only serves to create
                // nodes; the element's own OuterXml is the result.
                XmlElement camera=xmldoc.CreateElement("cameras");

                XmlAttribute rotatetime= xmldoc.CreateAttribute("rotatetime");
                rotatetime.Value=_RotateTime.ToString();
                camera.Attributes.Append(rotatetime);

                foreach (object item in _Layout.CameArray)
                {
                    CameraEntity entity = item as CameraEntity;
                    XmlElement xmlitem = xmldoc.CreateElement("camera");

                    XmlAttribute mac= xmldoc.CreateAttribute("mac");
                    mac.Value=entity.Mac;
                    xmlitem.Attributes.Append(mac);

                    XmlAttribute channel= xmldoc.CreateAttribute("channel");
                    channel.Value=entity.ChannelNo.ToString();
                    xmlitem.Attributes.Append(channel);

                    XmlAttribute ipaddress= xmldoc.CreateAttribute("ip");
                    ipaddress.Value=entity.IP;
                    xmlitem.Attributes.Append(ipaddress);

                    XmlAttribute port= xmldoc.CreateAttribute("port");
                    port.Value=entity.Port.ToString();
                    xmlitem.Attributes.Append(port);
                    
                    XmlAttribute rootpass= xmldoc.CreateAttribute("rootpass");
                    rootpass.Value=entity.RootPass;
                    xmlitem.Attributes.Append(rootpass);

                    XmlAttribute ptzcontrol= xmldoc.CreateAttribute("PtzControl");
                    // Written via bool.ToString as True or False, which bool.Parse in the setter
                    // reads back.
                    ptzcontrol.Value=entity.HasPtzControl.ToString();
                    xmlitem.Attributes.Append(ptzcontrol);

                    XmlAttribute snapshot= xmldoc.CreateAttribute("SnapshotDir");
                    snapshot.Value=entity.SnapshotDir;
                    xmlitem.Attributes.Append(snapshot);
                    
                    camera.AppendChild(xmlitem);
                }
                return camera.OuterXml;
            }
            // The setter reads the same shape back: the root needs a rotatetime attribute, and
            // each child needs all seven camera attributes, with channel and port as integers.
            // Parsed cameras are appended to the current list rather than replacing it, so setting
            // the same string twice doubles the entries.
            set {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(value);
                XmlElement camera = xmldoc.DocumentElement;
                _RotateTime = int.Parse(camera.Attributes.GetNamedItem("rotatetime").Value);
                if (camera.HasChildNodes)
                {
                    foreach (XmlNode item in camera.ChildNodes)
                    {
                        CameraEntity entity = new CameraEntity();
                        XmlElement ele = item as XmlElement;
                        entity.Mac = ele.Attributes.GetNamedItem("mac").Value;
						entity.ChannelNo= int.Parse(ele.Attributes.GetNamedItem("channel").Value);
					    entity.IP       =  ele.Attributes.GetNamedItem("ip").Value;
						entity.Port     = int.Parse(ele.Attributes.GetNamedItem("port").Value);
                        entity.RootPass = ele.Attributes.GetNamedItem("rootpass").Value;
                        entity.HasPtzControl= bool.Parse(ele.Attributes.GetNamedItem("PtzControl").Value);
                        entity.SnapshotDir=ele.Attributes.GetNamedItem("SnapshotDir").Value;
                        this._Layout.CameArray.Add(entity);
                    }
                    // Repaints only when at least one camera was read; a change to the rotate time
                    // alone does not repaint.
                    this.Invalidate(new Rectangle(4, 50, this.Width, 20));
                }
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Replaces the whole layout object and repaints the tile. RotateTime is left as it was,
        /// and no status event is raised.
        /// </summary>
        public void LoadLayoutData(LayoutDetail lay)
        {
            this._Layout = lay;
            this.Invalidate();
        }
        #endregion
    }
}
