/*
 * Starts the program by showing a splash while the login form is built, then runs the main window
 * only if the login dialog returns OK.
 */
using System;
using System.Windows.Forms;

using Galdafen.CameraManager.Controls;
using Galdafen.CameraManager.Controls.Common;

namespace Galdafen.CameraManager
{
	public class Settings
	{

		public Settings()
		{
		}


        [STAThread]
		private static void Main()
		{
			SplashForm frmSplash = new SplashForm("Loading Web Surv Manager...");
			frmSplash.Show();
			// Pumps pending messages so the splash paints before the login form's constructor
			// occupies the UI thread.
			Application.DoEvents();

			FrmLogin objFrmLogin = new FrmLogin();

			frmSplash.Close();			

			// Blocks until login closes; the main window opens only after a login.
			if (objFrmLogin.ShowDialog() != DialogResult.OK)
			{
				return;
			}

            MainForm objMainForm = new MainForm();
            Application.Run(objMainForm);
		}

		
	}
}
