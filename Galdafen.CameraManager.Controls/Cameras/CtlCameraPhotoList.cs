/*
 * Lists stored cameras by name and IP with a small icon, serves as a drag source, and lets a
 * double-click edit a camera. Each row carries its CameraEntity in Tag. Dragging wraps the
 * selected entity in a CameraDropEventArgs. The property dialog edits that same entity, and after
 * an OK the list is rebuilt from Camera.GetList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Blue.Windows.Controls;
using Blue.Windows.Controls.Panel;
using CustomControls;
using CustomControls.HelperClasses;

namespace Galdafen.CameraManager.Controls.Cameras
{
	public class CtlCameraPhotoList : CynBasePanel
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader NameHeader;
		private System.Windows.Forms.ColumnHeader IPHeader;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		public CtlCameraPhotoList()
		{
			
			// 设计器支持所必需的
			InitializeComponent();

			// The rows exist once construction ends; ItemDrag is attached here, while DoubleClick
			// is attached in InitializeComponent.
			LoadList(); 
			listView1.ItemDrag+=new ItemDragEventHandler(listView1_ItemDrag);
  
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtlCameraPhotoList));
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.IPHeader = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();

			// 
			// listView1
			// 
			this.listView1.AllowDrop = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.NameHeader,
																						this.IPHeader});

			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.listView1.Location = new System.Drawing.Point(0, 24);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(224, 456);
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "Camera Name";
			this.NameHeader.Width = 150;
			// 
			// IPHeader
			// 
			this.IPHeader.Text = "IP";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CtlCameraPhotoList
			// 
			this.CaptionText = "Camera List";
			this.Controls.Add(this.listView1);
			this.Name = "CtlCameraPhotoList";
			this.Size = new System.Drawing.Size(224, 480);
			this.Controls.SetChildIndex(this.listView1, 0);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Every row uses image index 0 from imageList1; a null result from GetList leaves the view
		/// empty.
		/// </summary>
		private void LoadList()
		{
			this.listView1.Items.Clear();
			Camera camera=new Camera(Settings.CS);
			CameraEntity[] entitys=camera.GetList();

			if(entitys!=null)
			{
				foreach(CameraEntity entity in entitys)
				{
					ListViewItem newItem=new ListViewItem(new string[]{entity.DeviceName,entity.IP},0);
					newItem.Tag=entity;
					this.listView1.Items.Add(newItem);
				}
			}
		}

		/// <summary>
		/// Reads the selection rather than e.Item, and MultiSelect is off, so at most one camera is
		/// dragged. The data is a CameraDropEventArgs, not the bare entity, so a drop target must
		/// read that type, and only Copy is offered.
		/// </summary>
		private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if(this.listView1.SelectedItems.Count>0)
			{
				CameraEntity entity=this.listView1.SelectedItems[0].Tag as CameraEntity;

				CameraDropEventArgs args=new CameraDropEventArgs(entity);

				this.listView1.DoDragDrop(args,DragDropEffects.Copy);
			}
		}

		/// <summary>
		/// Follows the same steps as the property edit in CameraList: Mac, Model, Ver and
		/// MultiChannelDevice become read-only on the entity, each created only when it is missing
		/// so that repeated openings add no duplicates, and an OK rebuilds the list.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				this.Cursor=Cursors.WaitCursor;
				FrmCameraProperty frm=new FrmCameraProperty();

                //为cameraentity 每个实例属性 添加commandproperties
                //设置Mac只读
                CameraEntity entity=listView1.SelectedItems[0].Tag as CameraEntity;

                if(entity.PropertyCommands.Contains("Mac"))
                {
                    entity.PropertyCommands["Mac"].ReadOnly=true;
                }
                else
                {
                    entity.PropertyCommands.Add(new PropertyCommand("Mac",true,true,"Mac"));
                }

                if(entity.PropertyCommands.Contains("Model"))
                {
				    entity.PropertyCommands["Model"].ReadOnly=true;
                }
                else
                {
                    entity.PropertyCommands.Add(new PropertyCommand("Model",true,true,"Model"));
                }

                if(entity.PropertyCommands.Contains("Ver"))
                {
				    entity.PropertyCommands["Ver"].ReadOnly=true;
                }
                else
                {
                    entity.PropertyCommands.Add(new PropertyCommand("Ver",true,true,"Ver"));
                }

                if(entity.PropertyCommands.Contains("MultiChannelDevice"))
                {
				    entity.PropertyCommands["MultiChannelDevice"].ReadOnly=true;
                }
                else
                {
                    entity.PropertyCommands.Add(new PropertyCommand("MultiChannelDevice",true,true,"MultiChannelDevice"));
                }




				frm.PropertyObject=this.listView1.SelectedItems[0].Tag; 
				
                
                this.Cursor=Cursors.Default;
				// ShowDialog blocks, so the reload and Dispose run only after the dialog closes.
				frm.ShowDialog(this);

				if(frm.DialogResult==DialogResult.OK)
				{
					this.LoadList();	
				}
				frm.Dispose();
			}
		}
	}
}
