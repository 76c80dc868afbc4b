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
            fl.ShowDialog();
            // Reached whenever the login dialog closes.
            Application.Run(fv);
        }
    }
}
