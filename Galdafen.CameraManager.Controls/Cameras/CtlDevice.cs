/*
 * Shows each DeviceDetail from Device.GetList as a row of name, Mac, IP, port and model, and opens
 * FrmDeviceSetting for a double-clicked row. The rows are rebuilt after every close of that
 * dialog, whatever its result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Blue.Windows.Controls;
using Blue.Windows.Controls.Panel;
using CustomControls;

namespace Galdafen.CameraManager.Controls.Cameras
{
	public class CtlDevice : CynBasePanel
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader NameHeader;
		private System.Windows.Forms.ColumnHeader MacHeader;
        private System.Windows.Forms.ColumnHeader IPHeader;
        private System.Windows.Forms.ColumnHeader PortHeader;
        private System.Windows.Forms.ColumnHeader ModelHeader;
        private System.ComponentModel.Container components = null;

		public CtlDevice()
		{
			InitializeComponent();
			this.LoadDevices();
		}

		/// <summary>
		/// Clears first, so a null or empty result leaves an empty list rather than stale rows.
		/// </summary>
		private void LoadDevices()
		{
			this.listView1.Items.Clear();
			Device device=new Device();
			DeviceDetail[] details=device.GetList();
			if(details==null||details.Length==0)
			{
				return;
			}

			foreach(DeviceDetail det in details)
			{
				ListViewItem newItem=new ListViewItem(new string[]{det.DeviceName,det.Mac,det.Ip,det.Port.ToString(),det.Model});
				newItem.Tag=det;
				this.listView1.Items.Add(newItem);
			}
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

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.MacHeader = new System.Windows.Forms.ColumnHeader();
			this.IPHeader = new System.Windows.Forms.ColumnHeader();
			this.PortHeader = new System.Windows.Forms.ColumnHeader();
			this.ModelHeader = new System.Windows.Forms.ColumnHeader();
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
																						this.ModelHeader});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 24);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(400, 424);
			this.listView1.TabIndex = 2;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "Device Name";
			this.NameHeader.Width = 108;
			// 
			// MacHeader
			// 
			this.MacHeader.Text = "Mac Address";
			this.MacHeader.Width = 112;
			// 
			// IPHeader
			// 
			this.IPHeader.Text = "IP";
			this.IPHeader.Width = 102;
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
			// CtlDevice
			// 
			this.CaptionText = "Device Settings";
			this.Controls.Add(this.listView1);
			this.Name = "CtlDevice";
			this.Size = new System.Drawing.Size(400, 448);
			this.Controls.SetChildIndex(this.listView1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
				
			if(this.listView1.SelectedItems.Count==0)
			{
				return;
			}
			this.Cursor=Cursors.WaitCursor;
			// The Tag is cast directly, so it must be the DeviceDetail that LoadDevices stored
			// there.
			FrmDeviceSetting frm=new FrmDeviceSetting((DeviceDetail)this.listView1.SelectedItems[0].Tag);
			this.Cursor=Cursors.Default;
			frm.ShowDialog(this);
			frm.Dispose();
			// The dialog may have renamed the device.
			this.LoadDevices();

		}
	}
}
