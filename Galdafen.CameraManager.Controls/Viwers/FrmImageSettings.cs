/*
 * Adjusts one ActiveX video player. The constructor copies its six picture values and its
 * resolution into the track bars and the combo box, and OK writes all seven back in one pass.
 * Cancel writes nothing, so the player keeps its values.
 */
using System;
using System.Windows.Forms;
using AxATLWEBSURVCOMLib;

namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// A player's picture settings, read from the video control when it opens and written to it on
	/// OK.
	/// </summary>
	public class FrmImageSettings : Blue.Windows.Controls.XPFormBase
	{
		private System.Windows.Forms.Label lblBrightness;
		private System.Windows.Forms.TrackBar tbBrightness;
		private System.Windows.Forms.Label lblContrast;
		private System.Windows.Forms.TrackBar tbContrast;
		private System.Windows.Forms.Label lblHue;
		private System.Windows.Forms.TrackBar tbHue;
		private System.Windows.Forms.Label lblSaturation;
		private System.Windows.Forms.TrackBar tbSaturation;
		private System.Windows.Forms.Label lblSharpness;
		private System.Windows.Forms.TrackBar tbSharpness;
		private System.Windows.Forms.Label lblQuality;
		private System.Windows.Forms.TrackBar tbQuality;
		private System.Windows.Forms.Label lblResolution;
		private System.Windows.Forms.ComboBox cbResolution;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP tbnCancel;
		private AxATLWebSurv _Player;

		public FrmImageSettings(AxATLWebSurv player)
		{
			InitializeComponent();
			_Player = player;
			// Each value is clamped to the track bars' 0 to 100 range, since assigning an
			// out-of-range Value throws; a player brightness of 130 shows as 100, and OK then
			// writes 100 back.
			this.tbBrightness.Value = Math.Min(100, Math.Max(0, player.Brightness));
			this.tbContrast.Value = Math.Min(100, Math.Max(0, player.Contrast));
			this.tbHue.Value = Math.Min(100, Math.Max(0, player.Hue));
			this.tbSaturation.Value = Math.Min(100, Math.Max(0, player.Saturation));
			this.tbSharpness.Value = Math.Min(100, Math.Max(0, player.Sharpness));
			this.tbQuality.Value = Math.Min(100, Math.Max(0, player.Quality));
			// The resolution becomes a combo index clamped to 0..2, the three items; a player
			// value of 5 selects item 2.
			this.cbResolution.SelectedIndex = Math.Min(this.cbResolution.Items.Count - 1, Math.Max(0, player.Resolution));
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.lblBrightness = new System.Windows.Forms.Label();
			this.tbBrightness = new System.Windows.Forms.TrackBar();
			this.lblContrast = new System.Windows.Forms.Label();
			this.tbContrast = new System.Windows.Forms.TrackBar();
			this.lblHue = new System.Windows.Forms.Label();
			this.tbHue = new System.Windows.Forms.TrackBar();
			this.lblSaturation = new System.Windows.Forms.Label();
			this.tbSaturation = new System.Windows.Forms.TrackBar();
			this.lblSharpness = new System.Windows.Forms.Label();
			this.tbSharpness = new System.Windows.Forms.TrackBar();
			this.lblQuality = new System.Windows.Forms.Label();
			this.tbQuality = new System.Windows.Forms.TrackBar();
			this.lblResolution = new System.Windows.Forms.Label();
			this.cbResolution = new System.Windows.Forms.ComboBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// lblBrightness
			// 
			this.lblBrightness.Location = new System.Drawing.Point(8, 40);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(80, 20);
			this.lblBrightness.Text = "Brightness";
			// 
			// tbBrightness
			// 
			this.tbBrightness.Location = new System.Drawing.Point(88, 36);
			this.tbBrightness.Maximum = 100;
			this.tbBrightness.Name = "tbBrightness";
			this.tbBrightness.Size = new System.Drawing.Size(200, 32);
			this.tbBrightness.TabIndex = 0;
			this.tbBrightness.TickFrequency = 10;
			// 
			// lblContrast
			// 
			this.lblContrast.Location = new System.Drawing.Point(8, 76);
			this.lblContrast.Name = "lblContrast";
			this.lblContrast.Size = new System.Drawing.Size(80, 20);
			this.lblContrast.Text = "Contrast";
			// 
			// tbContrast
			// 
			this.tbContrast.Location = new System.Drawing.Point(88, 72);
			this.tbContrast.Maximum = 100;
			this.tbContrast.Name = "tbContrast";
			this.tbContrast.Size = new System.Drawing.Size(200, 32);
			this.tbContrast.TabIndex = 1;
			this.tbContrast.TickFrequency = 10;
			// 
			// lblHue
			// 
			this.lblHue.Location = new System.Drawing.Point(8, 112);
			this.lblHue.Name = "lblHue";
			this.lblHue.Size = new System.Drawing.Size(80, 20);
			this.lblHue.Text = "Hue";
			// 
			// tbHue
			// 
			this.tbHue.Location = new System.Drawing.Point(88, 108);
			this.tbHue.Maximum = 100;
			this.tbHue.Name = "tbHue";
			this.tbHue.Size = new System.Drawing.Size(200, 32);
			this.tbHue.TabIndex = 2;
			this.tbHue.TickFrequency = 10;
			// 
			// lblSaturation
			// 
			this.lblSaturation.Location = new System.Drawing.Point(8, 148);
			this.lblSaturation.Name = "lblSaturation";
			this.lblSaturation.Size = new System.Drawing.Size(80, 20);
			this.lblSaturation.Text = "Saturation";
			// 
			// tbSaturation
			// 
			this.tbSaturation.Location = new System.Drawing.Point(88, 144);
			this.tbSaturation.Maximum = 100;
			this.tbSaturation.Name = "tbSaturation";
			this.tbSaturation.Size = new System.Drawing.Size(200, 32);
			this.tbSaturation.TabIndex = 3;
			this.tbSaturation.TickFrequency = 10;
			// 
			// lblSharpness
			// 
			this.lblSharpness.Location = new System.Drawing.Point(8, 184);
			this.lblSharpness.Name = "lblSharpness";
			this.lblSharpness.Size = new System.Drawing.Size(80, 20);
			this.lblSharpness.Text = "Sharpness";
			// 
			// tbSharpness
			// 
			this.tbSharpness.Location = new System.Drawing.Point(88, 180);
			this.tbSharpness.Maximum = 100;
			this.tbSharpness.Name = "tbSharpness";
			this.tbSharpness.Size = new System.Drawing.Size(200, 32);
			this.tbSharpness.TabIndex = 4;
			this.tbSharpness.TickFrequency = 10;
			// 
			// lblQuality
			// 
			this.lblQuality.Location = new System.Drawing.Point(8, 220);
			this.lblQuality.Name = "lblQuality";
			this.lblQuality.Size = new System.Drawing.Size(80, 20);
			this.lblQuality.Text = "Quality";
			// 
			// tbQuality
			// 
			this.tbQuality.Location = new System.Drawing.Point(88, 216);
			this.tbQuality.Maximum = 100;
			this.tbQuality.Name = "tbQuality";
			this.tbQuality.Size = new System.Drawing.Size(200, 32);
			this.tbQuality.TabIndex = 5;
			this.tbQuality.TickFrequency = 10;
			// 
			// lblResolution
			// 
			this.lblResolution.Location = new System.Drawing.Point(8, 256);
			this.lblResolution.Name = "lblResolution";
			this.lblResolution.Size = new System.Drawing.Size(80, 20);
			this.lblResolution.Text = "Resolution";
			// 
			// cbResolution
			// 
			this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbResolution.Items.AddRange(new object[] {"0", "1", "2"});
			this.cbResolution.Location = new System.Drawing.Point(96, 252);
			this.cbResolution.Name = "cbResolution";
			this.cbResolution.Size = new System.Drawing.Size(80, 24);
			this.cbResolution.TabIndex = 6;
			// 
			// tbnOK
			// 
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(136, 292);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(72, 24);
			this.tbnOK.TabIndex = 7;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// tbnCancel
			// 
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(216, 292);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(72, 24);
			this.tbnCancel.TabIndex = 8;
			this.tbnCancel.Text = "Cancel";
			// 
			// FrmImageSettings
			// 
			this.AcceptButton = this.tbnOK;
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(304, 328);
			this.Controls.Add(this.lblBrightness);
			this.Controls.Add(this.tbBrightness);
			this.Controls.Add(this.lblContrast);
			this.Controls.Add(this.tbContrast);
			this.Controls.Add(this.lblHue);
			this.Controls.Add(this.tbHue);
			this.Controls.Add(this.lblSaturation);
			this.Controls.Add(this.tbSaturation);
			this.Controls.Add(this.lblSharpness);
			this.Controls.Add(this.tbSharpness);
			this.Controls.Add(this.lblQuality);
			this.Controls.Add(this.tbQuality);
			this.Controls.Add(this.lblResolution);
			this.Controls.Add(this.cbResolution);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbnCancel);
			this.Name = "FrmImageSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Settings";
			this.ResumeLayout(false);
		}
		#endregion

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			_Player.Brightness = this.tbBrightness.Value;
			_Player.Contrast = this.tbContrast.Value;
			_Player.Hue = this.tbHue.Value;
			_Player.Saturation = this.tbSaturation.Value;
			_Player.Sharpness = this.tbSharpness.Value;
			_Player.Quality = this.tbQuality.Value;
			// The selected index, not the item text, is written as the resolution.
			_Player.Resolution = this.cbResolution.SelectedIndex;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
