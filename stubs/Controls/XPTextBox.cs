// STAND-IN for mdobler.XPCommonControls.XPTextBox, a third-party XP-style text box that no package
// registry serves: a plain TextBox whose PasswortChar is the password character.
using System.Windows.Forms;

namespace mdobler.XPCommonControls
{
	public class XPTextBox : TextBox
	{
		public char PasswortChar
		{
			get { return PasswordChar; }
			set { PasswordChar = value; }
		}
	}
}
