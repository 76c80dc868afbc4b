/*
 * Starts the viewer: a splash stays up while the login and viewer forms are built, then the
 * viewer's message loop runs after the login dialog returns OK.
 */
using System;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Common;
using Galdafen.CameraManager.Controls.Viwers;

namespace Galdafen.Viewer
{
    public class Settings
    {
        [STAThread]
        private static void Main()
        {
            var frmSplash = new SplashForm("Loading Web Surv Viewer...");
            frmSplash.Show();
            // Processes pending messages so the splash paints before the form constructors below
            // run.
            Application.DoEvents();

            var frmLogin = new FrmLogin {ShowText = "Fabrikam Web Surv Viewer"};
            // Built before the login dialog, so any construction delay happens behind the splash.
            var frmViewer = new FrmViewer();

            frmSplash.Close();
            // The viewer runs only after a login.
            if (frmLogin.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Application.Run(frmViewer);
        }
    }
}
