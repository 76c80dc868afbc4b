/*
 * Persists user accounts in a UserInfo table through the AdoProvider base class, turning
 * AdoUserEntity objects into SQL text and turning rows back into entities. Values go into each
 * statement as literals, with single quotes doubled in strings. Dates go through a single ?
 * placeholder whose value is passed to ExecuteNoQuery or GetRow. Login reads the most recent login
 * before it checks credentials and then stamps the matched user's OldLoginTime, so the entity it
 * returns describes both the previous session and the current one. The read methods return null,
 * not an empty result, when no row matches.
 */
using System;
using System.Text;
using System.Data;

using Galdafen.CameraManager.Controls.Data;

namespace Galdafen.CameraManager.Controls.User
{
	/// <summary>
	/// Provides the execution of SQL sentences about users.
	/// </summary>
	public class AdoUser : AdoProvider 
	{
		/// <summary>
		/// The connection string is passed unchanged to AdoProvider, which runs every statement
		/// built here.
		/// </summary>
		public AdoUser(string cs): base(cs)
		{
		}

		#region public bool Add(AdoUserEntity userEntity)
		/// <summary>
		/// Inserts one row from the entity; ID is not in the column list, so the entity's ID is
		/// ignored and is not filled in afterwards, and the boolean comes straight from
		/// ExecuteNoQuery.
		/// </summary>
		public bool Add(AdoUserEntity userEntity)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO ");
			strSql.Append("UserInfo");
			strSql.Append(" ( ");
			strSql.Append("UserName");
			// The brackets delimit the Password column name as an identifier; Update does the
			// same.
			strSql.Append(" , [");
			strSql.Append("Password");
			strSql.Append("] , ");
			strSql.Append("Privilege");
			strSql.Append(" , ");
			strSql.Append("OldLoginTime");
			strSql.Append(" ) VALUES ( '");
			// Doubling single quotes keeps the value inside the string literal, so a name it's is
			// written as 'it''s'.
			strSql.Append(userEntity.Name.Replace("'", "''"));
			strSql.Append("' , '");
			strSql.Append(userEntity.Password.Password.Replace("'", "''"));
			strSql.Append("' , ");
			// Privilege is stored as the enum's integer value, and the readers cast it back to
			// EPrivilegeMode.
			strSql.Append(((int)userEntity.Privilege).ToString());
			// ExecuteNoQuery fills this ? placeholder with OldLoginTime, so the date is never
			// formatted into the SQL text.
			strSql.Append(" , ? ) ");
			
			return ExecuteNoQuery(strSql.ToString(), userEntity.OldLoginTime);
		}
		#endregion

		#region public bool Update(AdoUserEntity userEntity)
		/// <summary>
		/// Overwrites the privilege, password and OldLoginTime of the row whose ID matches the
		/// entity; the name is left unchanged, and an ID that matches no row updates nothing.
		/// </summary>
		public bool Update(AdoUserEntity userEntity)
		{
			//UPDATE [UserInfo] SET [Privilege] = x,[Password] = '',[OldLoginTime] = '' WHERE [ID] = x

			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE ");
			strSql.Append("UserInfo");
			strSql.Append(" SET ");
			strSql.Append("Privilege");
			strSql.Append(" = ");
			strSql.Append(((int)userEntity.Privilege).ToString());
			strSql.Append(" , [");
			strSql.Append("Password");
			strSql.Append("] = '");
			strSql.Append(userEntity.Password.Password.Replace("'", "''"));
			strSql.Append("' , ");
			strSql.Append("OldLoginTime");
			strSql.Append(" = ? WHERE ");
			strSql.Append("ID");
			strSql.Append(" = ");
			strSql.Append(userEntity.ID.ToString());

			return ExecuteNoQuery(strSql.ToString(), userEntity.OldLoginTime);
		}
		#endregion
		
		#region public bool Delete(int Id)
		/// <summary>
		/// Removes the row with the given ID; an unknown ID deletes nothing.
		/// </summary>
		public bool Delete(int Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM ");
			strSql.Append("UserInfo");
			strSql.Append(" WHERE ");
			strSql.Append("ID");
			strSql.Append(" = ");
			strSql.Append(Id.ToString());

			
			return ExecuteNoQuery(strSql.ToString());
		}
		#endregion
		
		#region public AdoUserEntity GetEntity(DateTime currentLoginDateTime)
		/// <summary>
		/// Gets the entity of  user.
		/// </summary>
		public AdoUserEntity GetEntity(DateTime currentLoginDateTime)
		{
			// With no ORDER BY, the database decides which row comes back when several have an
			// earlier OldLoginTime.
			string sql = " SELECT TOP 1 * FROM UserInfo WHERE OldLoginTime < ? ";
			DataRow row = this.GetRow(sql, currentLoginDateTime);

			if (row != null)
			{
                AdoUserEntity entity = new global::Galdafen.CameraManager.Controls.User.AdoUserEntity();				
				// A NULL in any mapped column makes its cast throw InvalidCastException.
				entity.ID =  (Int32)row["ID"];
				entity.Name = (String)row["UserName"];
				entity.Password.Password = (String)row["Password"];
				entity.Privilege =  (EPrivilegeMode)((Int32)row["Privilege"]);
				entity.OldLoginTime =  (DateTime)row["OldLoginTime"];

				return entity;

			}
			
			return null;
		}
		#endregion

		#region public AdoUserEntity GetEntity(int id)
		/// <summary>
		/// Gets the entity of  user.
		/// </summary>
		public AdoUserEntity GetEntity(int id)
		{
			// id is an int, so its text holds only digits and an optional minus sign.
			string sql = " SELECT TOP 1 * FROM UserInfo WHERE ID = " + id.ToString();
			DataRow row = this.GetRow(sql);

			if (row != null)
			{
				AdoUserEntity entity = new global::Galdafen.CameraManager.Controls.User.AdoUserEntity();				
				entity.ID =  (Int32)row["ID"];
				entity.Name = (String)row["UserName"];
				entity.Password.Password = (String)row["Password"];
				entity.Privilege =  (EPrivilegeMode)((Int32)row["Privilege"]);
				entity.OldLoginTime =  (DateTime)row["OldLoginTime"];

				return entity;

			}
			
			return null;
		}
		#endregion
		
		#region public AdoUserEntity[] GetList(int permission, int userId)
		/// <summary>
		/// Gets the entities of  user.
		/// </summary>
		public AdoUserEntity[] GetList(int permission, int userId)
		{
			string sql = " SELECT * FROM UserInfo";
			// 1 = 1 lets each later condition start with AND whether or not an earlier one was
			// added.
			sql += " WHERE 1 = 1 ";
			// Any permission of 0 or more hides the row named Admin, while -1 or less lists every
			// user.
			if (permission > -1)
			{
				sql += " AND UserName <> 'Admin'";
			}
			
			
			// Permission 1 or 2 narrows the list to the caller's own row; for example, permission
			// 2 with userId 7 gives WHERE 1 = 1 AND UserName <> 'Admin' AND ID = 7, and permission
			// 0 keeps all users except Admin.
			if (permission == 2 || permission == 1)
			{
				sql += " AND ID = " + userId.ToString();
			}
			// Rows come back with the highest privilege value first.
			sql += " ORDER BY Privilege";
			sql += " DESC ";

			DataTable table = this.GetTable(sql, "FUCK");

			// Returns null rather than an empty array when nothing matches, so callers must check
			// for null.
			if (table.Rows.Count > 0)
			{
				AdoUserEntity[] entities = new global::Galdafen.CameraManager.Controls.User.AdoUserEntity[table.Rows.Count];
				for (int i = 0; i < entities.Length; i ++)
				{
					entities[i] = new global::Galdafen.CameraManager.Controls.User.AdoUserEntity();
					entities[i].ID =  (Int32)table.Rows[i]["ID"];
					entities[i].Name = (String)table.Rows[i]["UserName"];
					entities[i].Password.Password = (String)table.Rows[i]["Password"];
					entities[i].Privilege =  (EPrivilegeMode)((Int32)table.Rows[i]["Privilege"]);
					entities[i].OldLoginTime =  (DateTime)table.Rows[i]["OldLoginTime"];
				}

				return entities;
			}
			
			return null;
		}
		#endregion

		#region public AdoUserEntity Login(string userName, string password)
		/// <summary>
		/// Returns null when the name and password match no row; otherwise the entity carries the
		/// previous login's user and time, its OldLoginTime is set to now, and its Password is not
		/// loaded.
		/// </summary>
		public AdoUserEntity Login(string userName, string password)
		{
			// Get last user's info
			string sql = "SELECT TOP 1 * FROM UserInfo ORDER BY OldLoginTime DESC ";
			string lastLoginUserName = "";
			DateTime lastLoginTime;

			// This read must come before the UPDATE below, because reading afterwards would return
			// the user who is logging in now.
			DataRow row = this.GetRow(sql);

			if (row != null)
			{
				lastLoginUserName = row["UserName"].ToString();
				lastLoginTime = (DateTime)row["OldLoginTime"];
			}
			else
			{
				// With an empty table, the previous login is reported as an empty name and
				// DateTime.MinValue.
				lastLoginTime = DateTime.MinValue;
			}

			sql = "SELECT TOP 1 * FROM UserInfo WHERE UserName = '" + userName.Replace("'", "''") + "' AND Password = '" + password.Replace("'", "''") + "' ";
			row = this.GetRow(sql);

			if (row == null)
			{
				return null;
			}

			AdoUserEntity entity = new global::Galdafen.CameraManager.Controls.User.AdoUserEntity();
			entity.ID = (Int32)row["ID"];
			entity.Name = row["UserName"].ToString();
			entity.Privilege = (EPrivilegeMode)((Int32)row["Privilege"]);
			entity.LastLoginUserName = lastLoginUserName;
			entity.LastLoginTime = lastLoginTime;

			// Update user's info
			DateTime currentDateTime = DateTime.Now;
			// The database and the returned entity both receive the same DateTime.Now value.
			sql = "UPDATE UserInfo SET OldLoginTime = ? WHERE ID = " + entity.ID.ToString();

			this.ExecuteNoQuery(sql, currentDateTime);
			entity.OldLoginTime = currentDateTime;

			return entity;
		}
		#endregion
	}
}
