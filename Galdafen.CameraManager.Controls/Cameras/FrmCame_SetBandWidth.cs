/*
 * A small dialog that asks for a bandwidth value greater than 100. The caller can seed the value
 * through BandWidth, which also fills the text box, then show the form and read BandWidth back
 * once it returns OK; Cancel closes through the form's CancelButton and leaves the stored value
 * unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Blue.Windows.Controls;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// FrmCame_SetBandWidth 的摘要说明。
	/// </summary>
	public class FrmCame_SetBandWidth : Blue.Windows.Controls.XPFormBase
	{
		private mdobler.XPCommonControls.XPTextBox tbBand;
		private PinkieControls.ButtonXP tbnOK;
		private PinkieControls.ButtonXP buttonXP1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays -1 until a value is set by the caller or accepted by OK.
		/// </summary>
		private int _BandWidth = -1;
		public int BandWidth
		{
			get{return _BandWidth;}
			set
			{
				_BandWidth = value;
				this.tbBand.Text = value.ToString();
			}
		}
		public FrmCame_SetBandWidth()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tbBand = new mdobler.XPCommonControls.XPTextBox();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.buttonXP1 = new PinkieControls.ButtonXP();
			this.SuspendLayout();
			// 
			// tbBand
			// 
			this.tbBand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tbBand.Location = new System.Drawing.Point(8, 32);
			this.tbBand.Name = "tbBand";
			this.tbBand.PasswortChar = '\0';
			this.tbBand.Size = new System.Drawing.Size(120, 24);
			this.tbBand.TabIndex = 0;
			// 
			// tbnOK
			// 
			this.tbnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(8, 64);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(56, 24);
			this.tbnOK.TabIndex = 0;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// buttonXP1
			// 
			this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.buttonXP1.DefaultScheme = true;
			this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonXP1.Hint = "";
			this.buttonXP1.Location = new System.Drawing.Point(80, 64);
			this.buttonXP1.Name = "buttonXP1";
			this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.buttonXP1.Size = new System.Drawing.Size(56, 24);
			this.buttonXP1.TabIndex = 1;
			this.buttonXP1.Text = "Cancel";
			// 
			// FrmCame_SetBandWidth
			// 
			this.AcceptButton = this.tbnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonXP1;
			this.ClientSize = new System.Drawing.Size(152, 104);
			this.Controls.Add(this.buttonXP1);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.tbBand);
			this.Name = "FrmCame_SetBandWidth";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Band Width";
			this.ResumeLayout(false);

		}
		#endregion

		private void tbnOK_Click(object sender, System.EventArgs e)
		{
			int n = -1;
			try
			{
				// Any parse failure, including empty, non-numeric or overflowing text, is
				// swallowed, so n keeps -1.
				n = int.Parse(this.tbBand.Text.Trim());
			}
			catch
			{
			}
			// Rejects failed parses and small values: "abc" gives -1 and "100" gives 100, and both
			// are refused, while "150" passes.
			if (n <= 100) 
			{
				System.Windows.Forms.MessageBox.Show("BandWidth must > 100 ");
				return;
			}
			// Parsing again cannot throw here because the same trimmed text already parsed above.
			this._BandWidth = int.Parse(this.tbBand.Text.Trim());
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

	}
}
