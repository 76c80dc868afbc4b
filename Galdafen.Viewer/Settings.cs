#region

using System;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Common;
using Galdafen.CameraManager.Controls.Viwers;

#endregion

namespace Galdafen.Viewer
{
    public class Settings
    {
        [STAThread]
        private static void Main()
        {
            var sf = new SplashForm("Loading Web Surv Viewer...");
            sf.Show();
            // No message loop runs yet, so this lets the splash paint before the slow form
            // construction below.
            Application.DoEvents();

            var fl = new FrmLogin {ShowText = "Fabrikam Web Surv Viewer"};
            var fv = new FrmViewer();

            sf.Close();
            // The viewer runs only after a login.
            if (fl.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Application.Run(fv);
        }
    }
}
