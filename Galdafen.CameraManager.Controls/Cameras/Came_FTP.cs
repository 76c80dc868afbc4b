/*
 * Reads and writes one camera channel's FTP and motion-upload settings in the Camera table through
 * AdoProvider's OLE DB helpers. Both methods select the row by Mac and ChannelNo: Mac is bound as
 * a positional parameter, while the channel number, the flags and the port are written directly
 * into the SQL text. Load fills a Came_FTPDetail that already carries Mac and ChannelNo, and Save
 * writes such a detail back.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System.Text;
	using System.Data;
	using Galdafen.CameraManager.Controls.Data;

	public class Came_FTP : AdoProvider
	{


		#region Functions
		public Came_FTP(string cs):base(cs)
		{}



		/// <summary>
		/// Returns true when a row matching Mac and ChannelNo was updated and false when no such
		/// row exists; CameId, Mac and ChannelNo themselves are never written.
		/// </summary>
		public bool Save(Came_FTPDetail detail)
		{
			StringBuilder sqlBuilder = new StringBuilder();
			sqlBuilder.Append("UPDATE ");
			sqlBuilder.Append(Came_FTPDetail.TableName);
			sqlBuilder.Append(" SET ");
			sqlBuilder.Append(Came_FTPDetail.EnableMotionDetectField);
			sqlBuilder.Append(" = ");
			// The bools become the text "True" or "False", and the port and channel become their
			// decimal digits; these are inlined, not bound.
			sqlBuilder.Append(detail.EnableMotionDetect.ToString());
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.EnableUploadField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.EnableUpload.ToString());

			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.FTPServerField);
			// The "?" markers bind in the order FTPServer, UserName, Password, Account,
			// UploadPath, then Mac in the WHERE clause, matching the argument list below.
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_FTPDetail.UserNameField);
			sqlBuilder.Append(" = ? , ");
			sqlBuilder.Append(Came_FTPDetail.PasswordField);
			sqlBuilder.Append(" = ? , ");
			sqlBuilder.Append(Came_FTPDetail.FTPAccountField);
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_FTPDetail.PortField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.Port.ToString());
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.UploadPathField);
			sqlBuilder.Append(" = ? WHERE ");
			sqlBuilder.Append(Came_FTPDetail.MacField);
			sqlBuilder.Append(" = ? AND ");
			sqlBuilder.Append(Came_FTPDetail.ChannelNoField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.ChannelNo.ToString());
			// AddParameters binds a null string among these as an empty string.
			return this.ExecuteNoQuery(sqlBuilder.ToString(),
				detail.FTPServer,detail.UserName,detail.Password,detail.Account,detail.UploadPath,detail.Mac);
		}//end of function

		/// <summary>
		/// detail.Mac and detail.ChannelNo must be set beforehand because they form the WHERE
		/// clause. When no row matches, CameId becomes -1 and every other field keeps its earlier
		/// value.
		/// </summary>
		public void Load(ref Came_FTPDetail detail)
		{
			StringBuilder sqlBuilder = new StringBuilder();
			// TOP 1 keeps only the first row if several share the same Mac and channel.
			sqlBuilder.Append("SELECT TOP 1 [");
			sqlBuilder.Append(Came_FTPDetail.CameIdField);
			sqlBuilder.Append("] , ");
			sqlBuilder.Append(Came_FTPDetail.MacField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.ChannelNoField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.EnableMotionDetectField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.EnableUploadField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.FTPServerField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.UserNameField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.PasswordField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.UploadPathField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.PortField);
			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_FTPDetail.FTPAccountField);
			sqlBuilder.Append(" FROM ");
			sqlBuilder.Append(Came_FTPDetail.TableName);
			sqlBuilder.Append(" WHERE ");
			sqlBuilder.Append(Came_FTPDetail.MacField);
			sqlBuilder.Append(" = ? and ");
			sqlBuilder.Append(Came_FTPDetail.ChannelNoField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.ChannelNo.ToString());

			DataRow dr = GetRow(sqlBuilder.ToString(),detail.Mac);

			if(dr!=null)
			{
				// These casts throw InvalidCastException if the Id, ChannelNum, flag or port
				// column is empty (DBNull), since only the string columns below are guarded.
				detail.CameId = (int)dr[Came_FTPDetail.CameIdField];
				detail.Mac = dr["Mac"].ToString();
				detail.ChannelNo = (int)dr[Came_FTPDetail.ChannelNoField];
				detail.EnableMotionDetect = (bool)dr[Came_FTPDetail.EnableMotionDetectField];
				detail.EnableUpload = (bool)dr[Came_FTPDetail.EnableUploadField];
				detail.Port = (int)dr[Came_FTPDetail.PortField];
				// DataRow returns DBNull.Value rather than null for an empty column, and DBNull's
				// ToString() is "", so an empty user name still becomes "" through the else
				// branch; the same holds for the four checks below.
				if(dr[Came_FTPDetail.UserNameField]==null)
				{detail.UserName = "";}
				else { detail.UserName = dr[Came_FTPDetail.UserNameField].ToString();}

				if(dr[Came_FTPDetail.PasswordField]==null)
				{detail.Password = "";}
				else { detail.Password = dr[Came_FTPDetail.PasswordField].ToString();}

				if(dr[Came_FTPDetail.FTPServerField]==null)
				{detail.FTPServer = "";}
				else { detail.FTPServer = dr[Came_FTPDetail.FTPServerField].ToString();}

				if(dr[Came_FTPDetail.UploadPathField]==null)
				{detail.UploadPath ="";}
				else { detail.UploadPath = dr[Came_FTPDetail.UploadPathField].ToString();}

				if(dr[Came_FTPDetail.FTPAccountField]==null)
				{detail.Account="";}
				else{detail.Account = dr[Came_FTPDetail.FTPAccountField].ToString();}
			}
			else
			{detail.CameId = -1;}
		}//end of function
		#endregion

	}//end of class
}//end of namespace
