using System;
using System.IO;
using Galdafen.CameraManager.Controls.User;

namespace Galdafen.CameraManager.Controls
{
	/// <summary>
	/// What both programs share: the database in their folder and the user who logged in.
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Connection string of the database file in the programs' folder.
		/// </summary>
		public static string CS = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
			Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebSurv.mdb");

		/// <summary>
		/// The user who logged in; null until a login succeeds.
		/// </summary>
		public static AdoUserEntity CurrUser;
	}
}
