/*
 * Reads and writes one camera channel's e-mail alert settings in the table named by
 * Came_MailDetail, using AdoProvider's OLE DB helpers. Both methods select the row by Mac, bound
 * as a positional parameter, and by ChannelNo, written into the SQL text. Save binds the six text
 * settings as parameters in the order of their "?" markers and inlines the port and the two flags.
 * Load copies each column back, with fallbacks for empty values.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System;
	using System.Text;
	using System.Data;
	using Galdafen.CameraManager.Controls.Data;

	public class Came_Mail:AdoProvider
	{
		public Came_Mail(string cs):base(cs)
		{ }

		/// <summary>
		/// Returns true when a row with the detail's Mac and ChannelNo was updated and false if
		/// none matched; AddParameters binds null strings as empty strings.
		/// </summary>
		public bool Save(Came_MailDetail detail)
		{
			StringBuilder sqlBuilder = new StringBuilder();
			sqlBuilder.Append("UPDATE ");
			sqlBuilder.Append(Came_MailDetail.TableName);
			sqlBuilder.Append(" SET ");

			sqlBuilder.Append(Came_MailDetail.SMTPServerField);
			sqlBuilder.Append(" = ? , ");

			// Port is inlined as digits, so the -1 that Load sets for an empty column is written
			// back as -1.
			sqlBuilder.Append(Came_MailDetail.Port_EmailField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.Port.ToString());
			sqlBuilder.Append(" , ");

			sqlBuilder.Append(Came_MailDetail.User_EmailField);
			sqlBuilder.Append(" = ? , ");
			sqlBuilder.Append(Came_MailDetail.Pswd_EmailField);
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_MailDetail.SenderFromField);
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_MailDetail.RecipientField);
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_MailDetail.SubjectField);
			sqlBuilder.Append(" = ? , ");

			sqlBuilder.Append(Came_MailDetail.EnableSMTPField);
			sqlBuilder.Append(" = ");
			// Append(bool) writes "True" or "False" into the SQL, as CheckFlag.ToString() does
			// below.
			sqlBuilder.Append(detail.EnableSMTP );

			sqlBuilder.Append(" , ");
			sqlBuilder.Append(Came_MailDetail.CheckFlagField);
			sqlBuilder.Append(" = ");	
			sqlBuilder.Append(detail.CheckFlag.ToString());

			sqlBuilder.Append(" WHERE ");
			sqlBuilder.Append(Came_MailDetail.MacField);
			sqlBuilder.Append(" = ? AND ");
			sqlBuilder.Append(Came_MailDetail.ChannelNoField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.ChannelNo.ToString());
			// The argument order SMTPServer, UserName, Password, SendFrom, Recipent, Subject, Mac
			// follows the "?" markers above and must change along with them.
			return this.ExecuteNoQuery(sqlBuilder.ToString(),
				detail.SMTPServer,detail.UserName,detail.Password,detail.SendFrom,detail.Recipent,detail.Subject,detail.Mac);

		}


		/// <summary>
		/// Mac and ChannelNo must be set on detail beforehand; when no row matches, only CameId
		/// changes, to -1.
		/// </summary>
		public void Load(ref Came_MailDetail detail)
		{ 
			StringBuilder sqlBuilder = new StringBuilder();
			sqlBuilder.Append("SELECT TOP 1 [");
			sqlBuilder.Append(Came_MailDetail.CameIdField);
			sqlBuilder.Append("] , ");
			sqlBuilder.Append(Came_MailDetail.EnableSMTPField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.SMTPServerField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.User_EmailField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.Pswd_EmailField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.Port_EmailField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.SenderFromField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.SubjectField);
			sqlBuilder.Append(",");
			sqlBuilder.Append(Came_MailDetail.RecipientField);
			sqlBuilder.Append(", ");
			sqlBuilder.Append(Came_MailDetail.CheckFlagField);
			
			sqlBuilder.Append(" FROM ");
			sqlBuilder.Append(Came_MailDetail.TableName);
			sqlBuilder.Append(" WHERE ");
			sqlBuilder.Append(Came_MailDetail.MacField);
			sqlBuilder.Append(" = ? AND ");
			sqlBuilder.Append(Came_MailDetail.ChannelNoField);
			sqlBuilder.Append(" = ");
			sqlBuilder.Append(detail.ChannelNo.ToString());



			DataRow dr = GetRow(sqlBuilder.ToString(),detail.Mac);
			if(dr!=null)
			{
				// Only Id is cast without a guard, so an empty Id throws InvalidCastException.
				detail.CameId = (int)dr[Came_MailDetail.CameIdField];

				// Empty columns come back as DBNull.Value, whose ToString() is "", so text columns
				// give "" through either branch.
				if(dr[Came_MailDetail.SMTPServerField] ==null)
				{detail.SMTPServer = "";}
				else{detail.SMTPServer = dr[Came_MailDetail.SMTPServerField].ToString();}
				
				if(dr[Came_MailDetail.User_EmailField]==null)
				{detail.UserName ="";}
				else{detail.UserName = dr[Came_MailDetail.User_EmailField].ToString();}


				if(dr[Came_MailDetail.Pswd_EmailField] == null)
				{detail.Password = "";}
				else{detail.Password = dr[Came_MailDetail.Pswd_EmailField].ToString();}


				// An empty port gives -1 instead of failing on the cast; a stored value must be an
				// int for the cast to succeed.
				if(dr[Came_MailDetail.Port_EmailField] ==null || dr[Came_MailDetail.Port_EmailField] == DBNull.Value)
				{detail.Port = -1;}
				else{detail.Port = (int)dr[Came_MailDetail.Port_EmailField];}


				// An empty boolean column is DBNull, not null, so both are checked, as for the port.
				if(dr[Came_MailDetail.EnableSMTPField] ==null || dr[Came_MailDetail.EnableSMTPField] == DBNull.Value)
				{detail.EnableSMTP = false;}
				else{detail.EnableSMTP = (bool)dr[Came_MailDetail.EnableSMTPField];}


				if(dr[Came_MailDetail.SenderFromField] ==null)
				{detail.SendFrom = "";}
				else{detail.SendFrom = dr[Came_MailDetail.SenderFromField].ToString();}

				if(dr[Came_MailDetail.SubjectField]==null)
				{detail.Subject = "";}
				else{detail.Subject = dr[Came_MailDetail.SubjectField].ToString();}


				if(dr[Came_MailDetail.RecipientField] == null)
				{detail.Recipent = "";}
				else { detail.Recipent = dr[Came_MailDetail.RecipientField].ToString();}


				// An empty check flag reads as false, the same way EnableSMTP does.
				if(dr[Came_MailDetail.CheckFlagField]==null || dr[Came_MailDetail.CheckFlagField] == DBNull.Value)
				{detail.CheckFlag = false;}
				else
				{detail.CheckFlag = (bool)dr[Came_MailDetail.CheckFlagField];}
			}
			else
			{detail.CameId = -1;}
		}//end of function
	}//end of class;
}//end of namespace
