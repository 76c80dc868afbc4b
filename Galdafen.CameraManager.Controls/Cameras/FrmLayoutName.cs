/*
 * Lets the user pick a saved layout or type a new name. The list comes from
 * CLayoutCollection.GetList, and picking an entry copies its name into the text box. OK requires a
 * non-blank trimmed name. It reports the selected layout's Id only if the name still matches that
 * layout exactly, and -1 otherwise. Callers read CollectionId and CollName after the dialog
 * returns OK.
 */
using System;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Picks a saved layout or names a new one: a saved one gives its id, a new name gives -1.
	/// </summary>
	public class FrmLayoutName : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.ListBox lbLayouts;
		private System.Windows.Forms.Label lblName;
		private mdobler.XPCommonControls.XPTextBox tbName;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		/// <summary>
		/// -1 means a new layout. It also stays -1 when the dialog is cancelled.
		/// </summary>
		private int _CollectionId = -1;
		private string _CollName = "";

		public FrmLayoutName()
		{
			InitializeComponent();
			LayoutCollectionDetail[] layouts = new CLayoutCollection().GetList();
			if (layouts != null)
			{
				foreach (LayoutCollectionDetail layout in layouts)
				{
					this.lbLayouts.Items.Add(layout);
				}
			}
		}

		public int CollectionId
		{
			get { return _CollectionId; }
		}

		public string CollName
		{
			get { return _CollName; }
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lbLayouts = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.tbName = new mdobler.XPCommonControls.XPTextBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lbLayouts
			// 
			this.lbLayouts.Location = new System.Drawing.Point(8, 32);
			this.lbLayouts.Name = "lbLayouts";
			this.lbLayouts.Size = new System.Drawing.Size(240, 160);
			this.lbLayouts.TabIndex = 0;
			this.lbLayouts.SelectedIndexChanged += new System.EventHandler(this.lbLayouts_SelectedIndexChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 204);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 20);
			this.lblName.Text = "Name";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(64, 200);
			this.tbName.Name = "tbName";
			this.tbName.PasswortChar = '\0';
			this.tbName.Size = new System.Drawing.Size(184, 24);
			this.tbName.TabIndex = 1;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(96, 236);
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
			this.tbnCancel.Location = new System.Drawing.Point(176, 236);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 3;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmLayoutName
			// 
			this.AcceptButton = this.tbnOK;
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(256, 272);
			this.Controls.Add(this.lbLayouts);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmLayoutName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Layout";
			this.ResumeLayout(false);
		}
		#endregion

		private void lbLayouts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lbLayouts.SelectedItem != null)
			{
				this.tbName.Text = ((LayoutCollectionDetail)this.lbLayouts.SelectedItem).LayoutName;
			}
		}

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			string name = this.tbName.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show("Please input the layout name!");
				return;
			}
			_CollectionId = -1;
			// The comparison is exact and case-sensitive. For example, selecting "Lobby" and
			// editing the name to "Lobby 2" leaves the id at -1, so the caller gets a new layout
			// named "Lobby 2".
			if (this.lbLayouts.SelectedItem != null && ((LayoutCollectionDetail)this.lbLayouts.SelectedItem).LayoutName == name)
			{
				_CollectionId = ((LayoutCollectionDetail)this.lbLayouts.SelectedItem).Id;
			}
			_CollName = name;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
