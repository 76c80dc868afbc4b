/*
 * Lists the camera ids of one layout tile with their names and lets the user drop entries.
 * Removals are only collected while the dialog is open and are applied to the LayoutDetail when OK
 * is pressed, so Cancel leaves the tile unchanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Cameras;

namespace Galdafen.CameraManager.Controls.ChannelSetting
{
	/// <summary>
	/// A tile's cameras by name and id; Remove takes the selected one out, OK keeps the change.
	/// </summary>
	public class FrmLayout_ChanelEdit : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader NameHeader;
		private System.Windows.Forms.ColumnHeader IdHeader;
		private PinkieControls.ButtonXP btnRemove;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		private LayoutDetail _Layout;
		private ArrayList _Removed = new ArrayList();

		public FrmLayout_ChanelEdit(LayoutDetail layout)
		{
			InitializeComponent();
			_Layout = layout;
			Camera camera = new Camera(Settings.CS);
			foreach (int id in layout.CameArray)
			{
				CameraEntity entity = camera.GetEntity(id);
				// An id whose camera lookup returns null still gets a row, with an empty name
				// column.
				ListViewItem item = new ListViewItem(new string[]{entity == null ? "" : entity.Name, id.ToString()});
				item.Tag = id;
				this.listView1.Items.Add(item);
			}
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.NameHeader = new System.Windows.Forms.ColumnHeader();
			this.IdHeader = new System.Windows.Forms.ColumnHeader();
			this.btnRemove = new PinkieControls.ButtonXP();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.NameHeader,
																						this.IdHeader});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(8, 32);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(240, 160);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// NameHeader
			// 
			this.NameHeader.Text = "Camera Name";
			this.NameHeader.Width = 150;
			// 
			// IdHeader
			// 
			this.IdHeader.Text = "ID";
			this.IdHeader.Width = 60;
			// 
			// btnRemove
			// 
			this.btnRemove.DefaultScheme = true;
			this.btnRemove.Hint = "Remove the selected camera from the tile";
			this.btnRemove.Location = new System.Drawing.Point(8, 204);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnRemove.Size = new System.Drawing.Size(72, 24);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(96, 204);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(72, 24);
			this.tbnOK.TabIndex = 2;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// tbnCancel
			// 
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(176, 204);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 3;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmLayout_ChanelEdit
			// 
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(256, 240);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmLayout_ChanelEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Channel Edit";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedItems.Count == 0)
			{
				return;
			}
			ListViewItem item = this.listView1.SelectedItems[0];
			// Only the id from the row's Tag is queued; the row disappears now, but the tile
			// changes only in tbnOK_Click.
			_Removed.Add(item.Tag);
			this.listView1.Items.Remove(item);
		}

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			foreach (int id in _Removed)
			{
				_Layout.DelCame(id);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
