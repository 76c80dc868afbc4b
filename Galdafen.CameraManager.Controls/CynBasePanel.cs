/*
 * Base user control whose constructor adds a label docked to the top as a caption bar; CaptionText
 * reads and writes that label's text, and derived panels such as UserList add their docked content
 * below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls
{
	/// <summary>
	/// Base of the manager's panels: a 24-pixel caption showing CaptionText above the docked
	/// content.
	/// </summary>
	public class CynBasePanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblCaption;

		public CynBasePanel()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblCaption.BackColor = Color.FromArgb(90, 135, 215);
			// Top docking keeps the 24-pixel height fixed while the width follows the panel.
			this.lblCaption.Dock = DockStyle.Top;
			this.lblCaption.Font = new Font("arial", 9, FontStyle.Bold);
			this.lblCaption.ForeColor = Color.White;
			this.lblCaption.Height = 24;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
			this.Controls.Add(this.lblCaption);
		}

		public string CaptionText
		{
			get { return this.lblCaption.Text; }
			set { this.lblCaption.Text = value; }
		}
	}
}
