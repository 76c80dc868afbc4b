/*
 * Edits one tile's rotation interval. The constructor shows the stored value, raising any negative
 * value to 0, and OK writes the parsed number back into the LayoutDetail.
 */
using System;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Cameras;

namespace Galdafen.CameraManager.Controls.ChannelSetting
{
	/// <summary>
	/// A tile's rotation time in seconds (0: no rotation), stored into the tile on OK.
	/// </summary>
	public class FrmLayout_RotateSetting : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.Label lblSeconds;
		private mdobler.XPCommonControls.XPTextBox tbSeconds;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		private LayoutDetail _Layout;

		public FrmLayout_RotateSetting(LayoutDetail layout)
		{
			InitializeComponent();
			_Layout = layout;
			this.tbSeconds.Text = Math.Max(0, layout.Rotate).ToString();
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lblSeconds = new System.Windows.Forms.Label();
			this.tbSeconds = new mdobler.XPCommonControls.XPTextBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(8, 36);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(112, 20);
			this.lblSeconds.Text = "Rotate (seconds)";
			// 
			// tbSeconds
			// 
			this.tbSeconds.Location = new System.Drawing.Point(120, 32);
			this.tbSeconds.Name = "tbSeconds";
			this.tbSeconds.PasswortChar = '\0';
			this.tbSeconds.Size = new System.Drawing.Size(72, 24);
			this.tbSeconds.TabIndex = 0;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(40, 68);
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
			this.tbnCancel.Location = new System.Drawing.Point(120, 68);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 2;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmLayout_RotateSetting
			// 
			this.AcceptButton = this.tbnOK;
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(208, 104);
			this.Controls.Add(this.lblSeconds);
			this.Controls.Add(this.tbSeconds);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmLayout_RotateSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rotate Setting";
			this.ResumeLayout(false);
		}
		#endregion

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			int seconds;
			// Blank, non-numeric or negative text is refused with a message and the dialog stays
			// open; for example " 15 " is trimmed and stored as 15.
			if (!int.TryParse(this.tbSeconds.Text.Trim(), out seconds) || seconds < 0)
			{
				MessageBox.Show("Rotate must be a number of seconds, 0 for none!");
				return;
			}
			_Layout.Rotate = seconds;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
