/*
 * Stores and fetches camera channels in the Camera table by building SQL text and running it
 * through the AdoProvider helpers. Add inserts a row after trimming and defaulting some fields.
 * The two Update overloads rewrite a row found by MAC and channel, and SetRootPass changes only
 * its ROOTPWD column. Reads turn rows back into CameraEntity objects by ID, by MAC and channel, or
 * for the whole table. GetList with a LayoutDetail returns a raw DataTable for the IDs in that
 * layout's comma-separated list. CameraCgiProperty is a plain holder of three integer settings.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;

using Galdafen.CameraManager.Controls.Data;

namespace Galdafen.CameraManager.Controls.Cameras
{
    /// <summary>
    /// A value type, so each assignment copies all three fields; the setters add no checks.
    /// </summary>
    public struct CameraCgiProperty
    {
        private int _Ptz_Model;

        private int _VideoMode;

        private int _Speed;

        public int Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        public int VideoMode
        {
            get { return _VideoMode; }
            set { _VideoMode = value; }
        }

        public int Ptz_Model
        {
            get { return _Ptz_Model; }
            set { _Ptz_Model = value; }
        }

    }

    public class Camera : AdoProvider
    {
        #region Constructor

        /// <summary>
        /// The connection string is handed to AdoProvider, whose helpers run every statement in
        /// this class.
        /// </summary>
        public Camera(string cs) : base(cs) { }

        #endregion

        #region Helper

        /// <summary>
        /// Doubles single quotes, so it's becomes it''s inside a quoted literal; null stays null
        /// and appends as empty text.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region Add

        /// <summary>
        /// Inserts one Camera row and returns ExecuteNoQuery's result. The checks below change the
        /// entity in place, so the caller sees the shortened names and the filled-in SnapshotDir
        /// afterward.
        /// </summary>
        public bool Add(CameraEntity entity)
        {
            // Last check 
            if (entity.DeviceName.Length > 8)
            {
                // DeviceName and Name are cut to their first 8 characters, so FrontDoorCam becomes
                // FrontDoo. Both must be non-null because Length is read directly.
                entity.DeviceName = entity.DeviceName.Substring(0, 8);
            }

            if (entity.Name.Length > 8)
            {
                entity.Name = entity.Name.Substring(0, 8);
            }

            // A null, empty or all-blank snapshot directory becomes C:\ before the insert.
            if (entity.SnapshotDir == null || entity.SnapshotDir.Trim().Length == 0)
            {
                entity.SnapshotDir = @"C:\";
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("INSERT INTO ");
            builder.Append("Camera");
            builder.Append("(");
            builder.Append("DeviceName");
            builder.Append(" , ");
            builder.Append("CameraName");
            builder.Append(" , ");
            builder.Append("Mac");
            builder.Append(" , ");
            builder.Append("Ip");
            builder.Append(" , ");
            builder.Append("Port");
            builder.Append(" , ");
            builder.Append("Remark");
            builder.Append(" , ");
            builder.Append("ChannelNum");
            builder.Append(" , ");
            builder.Append("Version");
            builder.Append(" , ");
            builder.Append("DeviceModel");
            builder.Append(" , ");
            builder.Append("MultiPort");
            builder.Append(" , ");
            builder.Append("PtzControl");
            builder.Append(" , ");
            builder.Append("SnapshotDir");
            builder.Append(") VALUES ('");
            // DeviceName, Name and Remark have quotes doubled and every ? removed, so the stored
            // text can differ from the entity. Remark must be non-null because Replace is called
            // on it directly.
            builder.Append(entity.DeviceName.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , '");
            builder.Append(entity.Name.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , '");
            builder.Append(EscapeText(entity.Mac));
            builder.Append("' , '");
            builder.Append(EscapeText(entity.IP));
            builder.Append("' , ");
            builder.Append(entity.Port.ToString());
            builder.Append(" , '");
            builder.Append(entity.Remark.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , ");
            builder.Append(entity.ChannelNo.ToString());
            builder.Append(" , '");
            builder.Append(EscapeText(entity.Ver));
            builder.Append("' , '");
            builder.Append(EscapeText(entity.Model));
            builder.Append("' , ");
            // Both flags are appended with bool.ToString, giving True or False unquoted. The
            // GetEntity methods later unbox these columns as bool.
            builder.Append(entity.MultiChannelDevice.ToString());
            builder.Append(" , ");
            builder.Append(entity.HasPtzControl.ToString());
            builder.Append(" , '");
            builder.Append(EscapeText(entity.SnapshotDir));
            builder.Append("' ");
            builder.Append(")");

            return ExecuteNoQuery(builder.ToString());
        }

        #endregion

        #region  Update

        /// <summary>
        /// Rewrites the names, Ip, Port, Remark, PtzControl and SnapshotDir of the row matching the
        /// entity's ChannelNo and Mac. Unlike Add, it does not cut names to 8 characters or default
        /// SnapshotDir. Mac, ChannelNum, Version, DeviceModel and MultiPort keep their stored
        /// values.
        /// </summary>
        public bool Update(CameraEntity entity)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UPDATE ");
            builder.Append("Camera");
            builder.Append(" SET ");
            builder.Append("DeviceName");
            builder.Append(" = '");
            builder.Append(entity.DeviceName.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , ");
            builder.Append("CameraName");
            builder.Append(" = '");
            builder.Append(entity.Name.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , ");
            builder.Append("Ip");
            builder.Append(" = '");
            builder.Append(EscapeText(entity.IP));
            builder.Append("' , ");
            builder.Append("Port");
            builder.Append(" = ");
            builder.Append(entity.Port.ToString());
            builder.Append(" , ");
            builder.Append("Remark");
            builder.Append(" = '");
            builder.Append(entity.Remark.Replace("'", "''").Replace(@"?", @""));
            builder.Append("' , ");
            builder.Append("PtzControl");
            builder.Append(" = ");
            builder.Append(entity.HasPtzControl.ToString());
            builder.Append(" , ");
            builder.Append("SnapshotDir");
            builder.Append(" = '");
            builder.Append(EscapeText(entity.SnapshotDir));
            builder.Append("' ");
            builder.Append(" WHERE ");
            builder.Append("ChannelNum");
            builder.Append(" = ");
            builder.Append(entity.ChannelNo.ToString());
            builder.Append(" AND ");
            builder.Append("Mac");
            builder.Append(" = '");
            builder.Append(EscapeText(entity.Mac));
            builder.Append("' ");

            return ExecuteNoQuery(builder.ToString());
        }

        /// <summary>
        /// Changes only Ip and Port of the row with the entity's Mac and ChannelNo, leaving every
        /// other column as stored.
        /// </summary>
        public bool Update(CameraEntity entity, bool onlyUpdateIp)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UPDATE ");
            builder.Append("Camera");
            builder.Append(" SET ");
            builder.Append("Ip");
            builder.Append(" = '");
            builder.Append(EscapeText(entity.IP));
            builder.Append("' , ");
            builder.Append("Port");
            builder.Append(" = ");
            builder.Append(entity.Port.ToString());
            builder.Append(" WHERE ");
            builder.Append("Mac");
            builder.Append(" = '");
            builder.Append(EscapeText(entity.Mac));
            builder.Append("' AND ");
            builder.Append("ChannelNum");
            builder.Append(" = ");
            builder.Append(entity.ChannelNo.ToString());

            return ExecuteNoQuery(builder.ToString());
        }

        /// <summary>
        /// Returns null when no row has this MAC and channel. Otherwise it builds a new entity from
        /// the first row, with Port unboxed directly as an int.
        /// </summary>
        public CameraEntity GetEntity(string mac, int channel)
        {
            string q = "SELECT TOP 1 * FROM Camera WHERE Mac = '" + EscapeText(mac) + "' AND ChannelNum = " + channel.ToString();
            DataRow row = GetRow(q);

            if (row == null)
            {
                return null;
            }

            CameraEntity cameraEntity = new CameraEntity();

            cameraEntity = new CameraEntity();
            cameraEntity.Id = (int)row["ID"];
            cameraEntity.DeviceName = row["DeviceName"].ToString();
            cameraEntity.Name = row["CameraName"].ToString();
            cameraEntity.IP = row["Ip"].ToString();
            cameraEntity.Mac = row["Mac"].ToString();
            cameraEntity.Port = (int)row["Port"];
            cameraEntity.Remark = row["Remark"].ToString();
            cameraEntity.ChannelNo = (int)row["ChannelNum"];
            cameraEntity.Ver = row["Version"].ToString();
            cameraEntity.Model = row["DeviceModel"].ToString();
            cameraEntity.MultiChannelDevice = (bool)row["MultiPort"];
            cameraEntity.HasPtzControl = (bool)row["PtzControl"];
            cameraEntity.SnapshotDir = row["SnapshotDir"].ToString();
            return cameraEntity;
        }

        /// <summary>
        /// Deletes by the ID column only and returns ExecuteNoQuery's result.
        /// </summary>
        public bool Delete(int id)
        {
            string q = "DELETE FROM Camera WHERE ID = " + id.ToString();

            return ExecuteNoQuery(q);
        }

        /// <summary>
        /// Same mapping as the MAC lookup, except that Port is read through int.Parse of its text,
        /// so any column type whose text is a whole number works.
        /// </summary>
        public CameraEntity GetEntity(int id)
        {
            string q = "SELECT TOP 1 * FROM Camera WHERE ID = " + id.ToString();
            DataRow row = GetRow(q);

            if (row == null)
            {
                return null;
            }

            CameraEntity cameraEntity = new CameraEntity();

            cameraEntity = new CameraEntity();
            cameraEntity.Id = (int)row["ID"];
            cameraEntity.DeviceName = row["DeviceName"].ToString();
            cameraEntity.Name = row["CameraName"].ToString();
            cameraEntity.IP = row["Ip"].ToString();
            cameraEntity.Mac = row["Mac"].ToString();
            cameraEntity.Port = int.Parse(row["Port"].ToString());
            cameraEntity.Remark = row["Remark"].ToString();
            cameraEntity.ChannelNo = (int)row["ChannelNum"];
            cameraEntity.Ver = row["Version"].ToString();
            cameraEntity.Model = row["DeviceModel"].ToString();
            cameraEntity.MultiChannelDevice = (bool)row["MultiPort"];
            cameraEntity.HasPtzControl = (bool)row["PtzControl"];
            cameraEntity.SnapshotDir = row["SnapshotDir"].ToString();
            return cameraEntity;
        }

        /// <summary>
        /// Reads every Camera row, including ROOTPWD. It returns null rather than an empty array
        /// when the table has no rows, so callers must check for null before looping.
        /// </summary>
        public CameraEntity[] GetList()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT ");
            builder.Append("ROOTPWD");
            builder.Append(" , ");
            builder.Append("ID");
            builder.Append(" , ");
            builder.Append("DeviceName");
            builder.Append(" , ");
            builder.Append("CameraName");
            builder.Append(" , ");
            builder.Append("Ip");
            builder.Append(" , ");
            builder.Append("Mac");
            builder.Append(" , ");
            builder.Append("Port");
            builder.Append(" , ");
            builder.Append("Remark");
            builder.Append(" , ");
            builder.Append("ChannelNum");
            builder.Append(" , ");
            builder.Append("DeviceModel");
            builder.Append(" , ");
            builder.Append("Version");
            builder.Append(" , ");
            builder.Append("MultiPort");
            builder.Append(" , ");
            builder.Append("PtzControl");
            builder.Append(" , ");
            builder.Append("SnapshotDir");
            builder.Append(" FROM ");
            builder.Append("Camera");

            DataTable table = GetTable(builder.ToString(), "FUCK");

            if (table.Rows.Count > 0)
            {
                CameraEntity[] result = new CameraEntity[table.Rows.Count];

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result[i] = new CameraEntity();
                    // Each value is read by column name, so the column order in the SELECT above
                    // does not matter.
                    result[i].Id = (int)table.Rows[i]["ID"];
                    result[i].DeviceName = table.Rows[i]["DeviceName"].ToString();
                    result[i].Name = table.Rows[i]["CameraName"].ToString();
                    result[i].IP = table.Rows[i]["Ip"].ToString();
                    result[i].Mac = table.Rows[i]["Mac"].ToString();
                    result[i].Port = int.Parse(table.Rows[i]["Port"].ToString());
                    result[i].Remark = table.Rows[i]["Remark"].ToString();
                    result[i].ChannelNo = (int)table.Rows[i]["ChannelNum"];
                    result[i].Ver = table.Rows[i]["Version"].ToString();
                    result[i].Model = table.Rows[i]["DeviceModel"].ToString();
                    result[i].MultiChannelDevice = (bool)table.Rows[i]["MultiPort"];
                    // RootPass is filled only here; the two GetEntity methods do not read ROOTPWD.
                    result[i].RootPass = table.Rows[i]["ROOTPWD"].ToString();
                    result[i].HasPtzControl = (bool)table.Rows[i]["PtzControl"];
                    result[i].SnapshotDir = table.Rows[i]["SnapshotDir"].ToString();
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Returns the raw rows whose ID appears in layout.CameIdList, as a DataTable with no
        /// conversion to entities.
        /// </summary>
        public DataTable GetList(LayoutDetail layout)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ");
            builder.Append("Camera");
            builder.Append(" WHERE ");
            builder.Append("ID");
            builder.Append(" IN ( ");

            bool hasId = false;

            // Each comma-separated part is trimmed and kept only if it parses as an int, so 3, x,7
            // yields IN ( 3 , 7) and x is dropped. hasId decides whether a separator goes before
            // the next number.
            foreach (string part in layout.CameIdList.Split(','))
            {
                int cameId;
                if (int.TryParse(part.Trim(), out cameId))
                {
                    if (hasId)
                    {
                        builder.Append(" , ");
                    }

                    builder.Append(cameId.ToString());
                    hasId = true;
                }
            }

            // With no valid ID, the list gets -1024 so the IN clause is never empty, since IN ( )
            // with no values is not valid SQL.
            if (!hasId)
            {
                builder.Append("-1024");
            }

            builder.Append(")");

            return GetTable(builder.ToString(), "TEMP");
        }

        /// <summary>
        /// Sets ROOTPWD on the row matching the channel and MAC and returns ExecuteNoQuery's
        /// result. rootPass must be non-null because Replace is called on it directly, while a null
        /// mac appends as empty text.
        /// </summary>
        public bool SetRootPass(string rootPass, string mac, int channelNum)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UPDATE ");
            builder.Append("Camera");
            builder.Append(" SET ");
            builder.Append("ROOTPWD");
            builder.Append(" = '");
            builder.Append(rootPass.Replace("'", "''"));
            builder.Append("' WHERE ");
            builder.Append("ChannelNum");
            builder.Append(" = ");
            builder.Append(channelNum.ToString());
            builder.Append(" AND ");
            builder.Append("Mac");
            builder.Append(" = '");
            builder.Append(EscapeText(mac));
            builder.Append("' ");

            return ExecuteNoQuery(builder.ToString());
        }

        #endregion
    }
}
