using System;
using System.IO;
using Galdafen.CameraManager.Controls;

namespace Galdafen.Tests
{
	/// <summary>
	/// Points the programs' connection string at a new database file, made from the schema script.
	/// </summary>
	public static class Db
	{
		public static string Fresh()
		{
			string file = Path.Combine(Path.GetTempPath(), "websurv-" + Guid.NewGuid().ToString("N") + ".mdb");
			Settings.CS = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
			return Settings.CS;
		}
	}
}
