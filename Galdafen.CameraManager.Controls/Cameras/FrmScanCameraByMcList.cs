/*
 * Discovers devices on the LAN through a hidden McList control. Load starts the control and
 * refreshes its list. Each InfoComIn event appends rows for devices not yet shown, and closing the
 * form shuts the control down. OK creates one CameraEntity for each channel of each ticked row,
 * asking SharpPlayer for the channel's camera name. It appends these entities to the list the
 * caller passed in.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Galdafen.SharpPlayerLia;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Finds the devices on the LAN; OK puts one CameraEntity per channel of each ticked device
	/// into the caller's list.
	/// </summary>
	public class FrmScanCameraByMcList : Blue.Windows.Controls.XPFormBase
	{
		private AxMCLISTLib.AxMcList axMcList1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader NameHeader;
		private System.Windows.Forms.ColumnHeader MacHeader;
		private System.Windows.Forms.ColumnHeader IPHeader;
		private System.Windows.Forms.ColumnHeader PortHeader;
		private System.Windows.Forms.ColumnHeader ModelHeader;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		/// <summary>
		/// The caller's list. Entities are only appended to it; nothing is removed.
		/// </summary>
		private ArrayList _CameList;

		public FrmScanCameraByMcList(ArrayList cameList)
		{
			InitializeComponent();
			_CameList = cameList;
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.axMcList1 = new AxMCLISTLib.AxMcList();
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.MacHeader = new System.Windows.Forms.ColumnHeader();
			this.IPHeader = new System.Windows.Forms.ColumnHeader();
			this.PortHeader = new System.Windows.Forms.ColumnHeader();
			this.ModelHeader = new System.Windows.Forms.ColumnHeader();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			((System.ComponentModel.ISupportInitialize)(this.axMcList1)).BeginInit();
			this.SuspendLayout();
			// 
			// axMcList1
			// 
			this.axMcList1.Location = new System.Drawing.Point(8, 32);
			this.axMcList1.Name = "axMcList1";
			this.axMcList1.Size = new System.Drawing.Size(1, 1);
			this.axMcList1.Visible = false;
			this.axMcList1.InfoComIn += new System.EventHandler(this.axMcList1_InfoComIn);
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.NameHeader,
																						this.MacHeader,
																						this.IPHeader,
																						this.PortHeader,
																						this.ModelHeader});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(8, 32);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(504, 208);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "Device Name";
			this.NameHeader.Width = 110;
			// 
			// MacHeader
			// 
			this.MacHeader.Text = "Mac Address";
			this.MacHeader.Width = 130;
			// 
			// IPHeader
			// 
			this.IPHeader.Text = "IP";
			this.IPHeader.Width = 100;
			// 
			// PortHeader
			// 
			this.PortHeader.Text = "Port";
			this.PortHeader.Width = 60;
			// 
			// ModelHeader
			// 
			this.ModelHeader.Text = "Model";
			this.ModelHeader.Width = 90;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(360, 248);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(72, 24);
			this.tbnOK.TabIndex = 1;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// tbnCancel
			// 
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(440, 248);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 2;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmScanCameraByMcList
			// 
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(520, 284);
			this.Controls.Add(this.axMcList1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmScanCameraByMcList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scan LAN";
			this.Load += new System.EventHandler(this.FrmScanCameraByMcList_Load);
			this.Closed += new System.EventHandler(this.FrmScanCameraByMcList_Closed);
			((System.ComponentModel.ISupportInitialize)(this.axMcList1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void FrmScanCameraByMcList_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.axMcList1.StartUp();
			this.axMcList1.RefreshList();
			this.Cursor = Cursors.Default;
		}

		private void FrmScanCameraByMcList_Closed(object sender, System.EventArgs e)
		{
			this.axMcList1.CloseDown();
		}

		/// <summary>
		/// Lists the devices found since the last call, keeping the ticks of those already listed.
		/// </summary>
		private void axMcList1_InfoComIn(object sender, System.EventArgs e)
		{
			// Starts at the current row count, so only devices beyond those already shown are
			// added. For example, with 3 rows and a total of 5, indices 3 and 4 are added. Row i
			// therefore matches control index i.
			for (short i = (short)this.listView1.Items.Count; i < this.axMcList1.GetTotalNumber(); i++)
			{
				// GetAt must run first, because the properties read next describe the selected
				// device.
				this.axMcList1.GetAt(i);
				ListViewItem item = new ListViewItem(new string[]{this.axMcList1.DeviceName,
																	 this.axMcList1.Mac,
																	 this.axMcList1.IP,
																	 this.axMcList1.Port.ToString(),
																	 this.axMcList1.Model});
				// Version has no column, so it is kept in Tag for tbnOK_Click.
				item.Tag = this.axMcList1.Version;
				this.listView1.Items.Add(item);
			}
		}

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Device device = new Device();
			foreach (ListViewItem item in this.listView1.CheckedItems)
			{
				// Subitem indices follow the column order: 0 name, 1 MAC, 2 IP, 3 port, 4 model.
				string ip = item.SubItems[2].Text;
				// The text came from Port.ToString in axMcList1_InfoComIn, so it parses back to
				// the same number.
				int port = int.Parse(item.SubItems[3].Text);
				int channels = device.GetChannelNumCountByModel(item.SubItems[4].Text);
				// A model with no channel count still yields one entity, for channel 0.
				if (channels < 1)
				{
					channels = 1;
				}
				SharpPlayer player = new SharpPlayer(ip, port);
				for (int channel = 0; channel < channels; channel++)
				{
					CameraEntity entity = new CameraEntity();
					entity.DeviceName = item.SubItems[0].Text;
					entity.Name = player.GetCameraName(channel);
					entity.Mac = item.SubItems[1].Text;
					entity.IP = ip;
					entity.Port = port;
					entity.Model = item.SubItems[4].Text;
					entity.Ver = item.Tag as string;
					entity.ChannelNo = channel;
					entity.Remark = "";
					// True only when the model reports two or more channels.
					entity.MultiChannelDevice = channels > 1;
					_CameList.Add(entity);
				}
			}
			this.Cursor = Cursors.Default;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
