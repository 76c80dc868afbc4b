/*
 * Builds a borderless, centred 360 by 120 window with no taskbar entry. Its only child is a label
 * that fills it and shows the given text in bold white on a dark blue background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galdafen.CameraManager.Controls.Common
{
	/// <summary>
	/// The window shown while a program starts, with one line of text.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		public SplashForm(string text)
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Font = new Font("arial", 12, FontStyle.Bold);
			label.ForeColor = Color.White;
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleCenter;
			this.BackColor = Color.FromArgb(3, 55, 145);
			this.ClientSize = new Size(360, 120);
			this.Controls.Add(label);
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
