/*
 * Shows every stored camera in a details list and drives its context menu: scanning the LAN,
 * adding by hand, editing properties, deleting, and record, user, root password and band width
 * settings. Each row's Tag holds its CameraEntity. Most handlers read the Tags of the selected
 * rows, work through a new Camera built on Settings.CS, and then rebuild the rows with LoadList.
 * The scan dialog is handed the shared _CameList, and AddDevices merges what it holds into storage
 * and then empties it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Blue.Windows.Controls;
using Blue.Windows.Controls.Panel;
using CustomControls;
using CustomControls.HelperClasses;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager.Controls.Cameras
{
	public class CameraList : CynBasePanel
	{
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader NameHeader;
        private System.Windows.Forms.ColumnHeader IPHeader;
        private System.Windows.Forms.ColumnHeader PortHeader;
		private System.Windows.Forms.ColumnHeader ChanelHeader;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem miAdd;
		private System.Windows.Forms.MenuItem miDel;
		private System.Windows.Forms.MenuItem miProperty;
		private System.Windows.Forms.MenuItem miScanLan;
		private System.Windows.Forms.MenuItem miAddByHand;
		/// <summary>
		/// Handed to the scan dialog as this same instance; AddDevices merges whatever it holds
		/// after an OK and then clears it.
		/// </summary>
		private System.Collections.ArrayList _CameList; 
		private System.Windows.Forms.MenuItem miRecord;
		private System.Windows.Forms.ColumnHeader ModelHeader;
		private System.Windows.Forms.ColumnHeader MacHeader;
		private System.Windows.Forms.MenuItem miCameraUser;
		private System.Windows.Forms.MenuItem miSetRootPass;
		private System.Windows.Forms.MenuItem miBandWidth;

        private System.ComponentModel.Container components = null;

		public CameraList()
		{
			
			// InitializeComponent must run first because it creates listView1, which LoadList
			// fills; _CameList exists before any menu can open the scan dialog.
			InitializeComponent();

			_CameList=new ArrayList();

			LoadList();
           
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Merges the scanned cameras into storage by matching Mac plus ChannelNo against the rows
		/// now shown: an unseen pair becomes a row and goes to Camera.Add, and a known pair goes to
		/// Camera.Update. Rows added here are checked too, so if a scan holds Mac A channel 1
		/// twice, the first is added and the second updated.
		/// </summary>
		private void AddDevices()
		{
			Camera camera=new Camera(Settings.CS);

			foreach(object obj in this._CameList)
			{
				CameraEntity entity=obj as CameraEntity;

				// Channels of one device share a Mac, so both fields must match; with A/1 shown, a
				// scanned A/2 still counts as new.
				bool bHas=false;
				foreach(ListViewItem item in this.listView1.Items)
				{
					CameraEntity listed=item.Tag as CameraEntity;
					if(listed.Mac==entity.Mac&&listed.ChannelNo==entity.ChannelNo)
					{
						bHas=true;

						break;
					}
				}

				if(!bHas)
				{
					ListViewItem newItem=new ListViewItem(new string[]{entity.DeviceName,
																		  entity.Mac,
																		  entity.IP,
																		  entity.Port.ToString(),
																		  entity.Model,
																		  entity.ChannelNo.ToString(),
																		  "YES"//已分配
																	 });

					newItem.Tag=entity;
					this.listView1.Items.Add(newItem);

					camera.Add(entity);
				
				}
				else 
				{
					camera.Update(entity,true);
				}//根据Mac&chanelNo 查找 

			}//foreach(object obj in this._CameList)

			// Clearing keeps the next scan from merging these entities again, and the reload
			// replaces the rows built above with what Camera.GetList returns.
			this._CameList.Clear();//清空表内的数据
			this.LoadList();//重新加载列表
		}

        /// <summary>
        /// Rebuilds all rows from Camera.GetList; a null result leaves the list empty.
        /// </summary>
        private void LoadList()
        {
			Camera camera=new Camera(Settings.CS);
			this.listView1.Items.Clear();
			CameraEntity[] entitys=camera.GetList();

			if(entitys!=null)
			{
				foreach(CameraEntity entity in entitys)
				{
					ListViewItem newItem=new ListViewItem(new string[]{entity.DeviceName,
																		  entity.Mac,
																		  entity.IP,
																		  entity.Port.ToString(),
																		  entity.Model,
																		  entity.ChannelNo.ToString()});
					newItem.Tag=entity;
					this.listView1.Items.Add(newItem);
				}
			}
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.MacHeader = new System.Windows.Forms.ColumnHeader();
			this.IPHeader = new System.Windows.Forms.ColumnHeader();
			this.PortHeader = new System.Windows.Forms.ColumnHeader();
			this.ModelHeader = new System.Windows.Forms.ColumnHeader();
			this.ChanelHeader = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.miAdd = new System.Windows.Forms.MenuItem();
			this.miScanLan = new System.Windows.Forms.MenuItem();
			this.miAddByHand = new System.Windows.Forms.MenuItem();
			this.miDel = new System.Windows.Forms.MenuItem();
			this.miProperty = new System.Windows.Forms.MenuItem();
			this.miRecord = new System.Windows.Forms.MenuItem();
			this.miCameraUser = new System.Windows.Forms.MenuItem();
			this.miSetRootPass = new System.Windows.Forms.MenuItem();
			this.miBandWidth = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.NameHeader,
																						this.MacHeader,
																						this.IPHeader,
																						this.PortHeader,
																						this.ModelHeader,
																						this.ChanelHeader});
			this.listView1.ContextMenu = this.contextMenu1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 24);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(640, 336);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.miProperty_Click);
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "Device Name";
			this.NameHeader.Width = 103;
			// 
			// MacHeader
			// 
			this.MacHeader.Text = "Mac Address";
			this.MacHeader.Width = 168;
			// 
			// IPHeader
			// 
			this.IPHeader.Text = "IP";
			this.IPHeader.Width = 120;
			// 
			// PortHeader
			// 
			this.PortHeader.Text = "Port";
			this.PortHeader.Width = 41;
			// 
			// ModelHeader
			// 
			this.ModelHeader.Text = "Model";
			this.ModelHeader.Width = 95;
			// 
			// ChanelHeader
			// 
			this.ChanelHeader.Text = "Chanel";
			this.ChanelHeader.Width = 49;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.miAdd,
																						 this.miDel,
																						 this.miProperty,
																						 this.miRecord,
																						 this.miCameraUser,
																						 this.miSetRootPass,
																						 this.miBandWidth});
			// 
			// miAdd
			// 
			this.miAdd.Index = 0;
			this.miAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.miScanLan,
																				  this.miAddByHand});
			this.miAdd.Text = "Add Camera";
			// 
			// miScanLan
			// 
			this.miScanLan.Index = 0;
			this.miScanLan.Text = "Scan LAN";
			this.miScanLan.Click += new System.EventHandler(this.miScanLan_Click);
			// 
			// miAddByHand
			// 
			this.miAddByHand.Index = 1;
			this.miAddByHand.Text = "Add By Hand";
			this.miAddByHand.Click += new System.EventHandler(this.miAddByHand_Click);
			// 
			// miDel
			// 
			this.miDel.Index = 1;
			this.miDel.Text = "Delete Camera";
			this.miDel.Click += new System.EventHandler(this.miDel_Click);
			// 
			// miProperty
			// 
			this.miProperty.Index = 2;
			this.miProperty.Text = "Property";
			this.miProperty.Click += new System.EventHandler(this.miProperty_Click);
			// 
			// miRecord
			// 
			this.miRecord.Index = 3;
			this.miRecord.Text = "Record Management";
			this.miRecord.Click += new System.EventHandler(this.miRecord_Click);
			// 
			// miCameraUser
			// 
			this.miCameraUser.Index = 4;
			this.miCameraUser.Text = "Camera Users Manage";
			this.miCameraUser.Click += new System.EventHandler(this.miCameraUser_Click);
			// 
			// miSetRootPass
			// 
			this.miSetRootPass.Index = 5;
			this.miSetRootPass.Text = "Set Root Password";
			this.miSetRootPass.Click += new System.EventHandler(this.miSetRootPass_Click);
			// 
			// miBandWidth
			// 
			this.miBandWidth.Index = 6;
			this.miBandWidth.Text = "Band Width";
			this.miBandWidth.Click += new System.EventHandler(this.miBandWidth_Click);
			// 
			// CameraList
			// 
			this.CaptionText = "Camera List";
			this.Controls.Add(this.listView1);
			this.Name = "CameraList";
			this.Size = new System.Drawing.Size(640, 360);
			this.Controls.SetChildIndex(this.listView1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Also runs on a double-click of a row. Edits the first selected camera. Before the dialog
		/// opens it marks Mac, Model, Ver and MultiChannelDevice read-only, and it creates each
		/// PropertyCommand only when it is absent, because the commands live on the entity and
		/// carry over between openings.
		/// </summary>
		private void miProperty_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.SelectedItems.Count>0)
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

			    // The Tag is the entity adjusted just above, so the dialog sees those read-only
			    // settings.
			    frm.PropertyObject=this.listView1.SelectedItems[0].Tag; 
				
				// The wait cursor is reset before ShowDialog, which blocks until the dialog
				// closes.
				this.Cursor=Cursors.Default;
			    
			    frm.ShowDialog(this);

			    // On OK the rows are rebuilt from storage; on cancel they stay as they were.
			    if(frm.DialogResult==DialogResult.OK)
			    {
				    this.LoadList();	
			    }
			    frm.Dispose();


			}
		}

		/// <summary>
		/// The dialog receives _CameList itself, so the entries left in it are what AddDevices
		/// merges on OK; on cancel nothing is merged or cleared.
		/// </summary>
		private void miScanLan_Click(object sender, System.EventArgs e)
		{
			//打开扫描设备 

			this.Cursor=Cursors.WaitCursor;
			FrmScanCameraByMcList frm=new FrmScanCameraByMcList(this._CameList);
			
			this.Cursor=Cursors.Default;
			frm.ShowDialog(this);

			if(frm.DialogResult==DialogResult.OK)
			{
				this.Cursor=Cursors.WaitCursor;
				this.AddDevices();
				this.Cursor=Cursors.Default;
			}
			frm.Dispose();
		}

		/// <summary>
		/// Builds a fresh CameraEntity with Name, IP, Port and ChannelNo editable and opens the
		/// property dialog in add-new mode. This method stores nothing itself; it only reloads the
		/// list when the dialog returns OK.
		/// </summary>
		private void miAddByHand_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;

			FrmCameraProperty frm=new FrmCameraProperty();
			CameraEntity entity=new CameraEntity();

            //设置name 可写

           if(entity.PropertyCommands.Contains("Name"))
            {
                entity.PropertyCommands["Name"].ReadOnly=false;
            }
            else
            {
                entity.PropertyCommands.Add(new PropertyCommand("Name",true,false,"Camera Name"));
            }

            // A new camera's address and channel are typed in, then Auto Detection reads its names.
            foreach(string name in new string[]{"IP","Port","ChannelNo"})
            {
                entity.PropertyCommands.Add(new PropertyCommand(name,true,false,name));
            }

			frm.PropertyObject=entity;
			frm.IsAddNew=true;
			this.Cursor=Cursors.Default;
			frm.ShowDialog(this);

			if(frm.DialogResult==DialogResult.OK)
			{
				this.LoadList();	
			}
			frm.Dispose();
		}

		/// <summary>
		/// Deletes every selected camera by Id inside one BeginOperation/EndOperation pair. An
		/// exception stops the loop at that camera and is shown to the user, and EndOperation still
		/// runs. The list is reloaded either way, so it shows what storage holds after a partial
		/// run.
		/// </summary>
		private void miDel_Click(object sender, System.EventArgs e)
		{
			if(listView1.SelectedItems.Count>0)
			{
				if(MessageBox.Show("Are You Sure To Delete these Camera(s)!TotalNumber:"+listView1.SelectedItems.Count.ToString(),"Confirm",MessageBoxButtons.OKCancel)==DialogResult.OK)
				{
					Camera camera=new Camera(Settings.CS);
					
					try
					{	
						//开启计数器
						camera.BeginOperation();
						foreach(ListViewItem item in listView1.SelectedItems)
						{
							camera.Delete((item.Tag as CameraEntity).Id );
						}
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message);
					}

					finally
					{	//成功或失败都退回计数器
						camera.EndOperation();
					}

					this.LoadList();
				}
			}
		}

		/// <summary>
		/// Opens record management for the first selected camera only, passing its Id and ChannelNo
		/// in a new Came_RecordEntity.
		/// </summary>
		private void miRecord_Click(object sender, System.EventArgs e)
		{
			//录像
			if(this.listView1.SelectedItems.Count==0)
			{
				return;
			}

			this.Cursor=Cursors.WaitCursor;
			FrmCame_Record frm=new FrmCame_Record();

			Came_RecordEntity r=new Came_RecordEntity();
			CameraEntity ce=listView1.SelectedItems[0].Tag as CameraEntity;
			r.DeviceId=ce.Id;
			r.ChannelNum=ce.ChannelNo;
			
			frm.RecordEntity=r;

			this.Cursor=Cursors.Default;
			frm.ShowDialog(this);
		}

		/// <summary>
		/// The StringBuilder is handed to the dialog by ref. Its text is read only after OK and
		/// then sent to every selected camera by Mac and ChannelNo, between BeginOperation and
		/// EndOperation.
		/// </summary>
		private void miSetRootPass_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.SelectedItems.Count>0)
			{
				this.Cursor=Cursors.WaitCursor;
				System.Text.StringBuilder sb=new System.Text.StringBuilder();

				FrmSetRootPass frmSPW=new FrmSetRootPass(ref sb);
				
				this.Cursor=Cursors.Default;
				
				
				if(frmSPW.ShowDialog(this)==DialogResult.OK)
				{
					this.Cursor=Cursors.WaitCursor;

					Camera camera=new Camera(Settings.CS);
					camera.BeginOperation();

					foreach(ListViewItem item in listView1.SelectedItems)
					{
						CameraEntity ce=item.Tag as CameraEntity;
						camera.SetRootPass(sb.ToString(),ce.Mac,ce.ChannelNo);
					}

					camera.EndOperation();
					this.Cursor=Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Opens the user dialog for the first selected camera; nothing is reloaded afterwards.
		/// </summary>
		private void miCameraUser_Click(object sender, System.EventArgs e)
		{
			if(this.listView1.SelectedItems.Count>0)
			{
				this.Cursor=Cursors.WaitCursor;
				//设置Camera 用户 
				CameraEntity cameraEntity=this.listView1.SelectedItems[0].Tag as CameraEntity;

				FrmCameUser frm=new FrmCameUser(cameraEntity);

				this.Cursor=Cursors.Default;
				frm.ShowDialog(this);

			}
		}

        //设置设备的带宽类型
        private void miBandWidth_Click(object sender, System.EventArgs e)
        {
            // Needs no selection; the chosen value is only shown in a message box.
            FrmCame_SetBandWidth frm=new FrmCame_SetBandWidth();
            if(frm.ShowDialog(this)==DialogResult.OK)
            {
                MessageBox.Show(frm.BandWidth.ToString());
            }
    
            frm.Dispose();

        }

	}

}
