// STAND-IN for PinkieControls.ButtonXP, a third-party XP-style button that no package registry
// serves: a plain Button with the members the project's dialogs set (DefaultScheme, Hint,
// Scheme).
using System.Windows.Forms;

namespace PinkieControls
{
	public class ButtonXP : Button
	{
		public enum Schemes
		{
			Blue,
			OliveGreen,
			Silver
		}

		/// <summary>
		/// The colour scheme; the stand-in draws the system button in every scheme.
		/// </summary>
		public Schemes Scheme { get; set; }

		public bool DefaultScheme { get; set; }

		private readonly ToolTip _ToolTip = new ToolTip();
		private string _Hint = "";

		/// <summary>
		/// The tooltip shown over the button.
		/// </summary>
		public string Hint
		{
			get { return _Hint; }
			set
			{
				_Hint = value ?? "";
				_ToolTip.SetToolTip(this, _Hint);
			}
		}
	}
}
