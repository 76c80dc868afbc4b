using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Cameras;

namespace Galdafen.CameraManager.Controls.Common
{
	/// <summary>
	/// Holds a password so that a PropertyGrid never shows it in clear.
	/// </summary>
	public class PasswordWrapper
	{
		private string _Password = "";

		public string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}

		public override string ToString()
		{
			return new string('*', _Password == null ? 0 : _Password.Length);
		}
	}

	/// <summary>
	/// The PropertyGrid editor of a PasswordWrapper: a new password is asked for twice in
	/// FrmSetRootPass.
	/// </summary>
	public class PasswordConverter : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			StringBuilder password = new StringBuilder();
			FrmSetRootPass frm = new FrmSetRootPass(ref password);
			if (frm.ShowDialog() != DialogResult.OK)
			{
				return value;
			}
			PasswordWrapper wrapper = new PasswordWrapper();
			wrapper.Password = password.ToString();
			return wrapper;
		}
	}
}
