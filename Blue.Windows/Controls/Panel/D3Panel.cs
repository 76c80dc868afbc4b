using System.Drawing;
using System.Windows.Forms;

namespace Blue.Windows.Controls.Panel
{
	/// <summary>
	/// A panel with a sunken 3-D border; WorkAreaSize is the client area inside the border.
	/// </summary>
	public class D3Panel : System.Windows.Forms.Panel
	{
		public D3Panel()
		{
			this.BorderStyle = BorderStyle.Fixed3D;
		}

		public Size WorkAreaSize
		{
			get { return this.ClientSize; }
		}
	}
}
