/*
 * Reads and writes Recording schedule rows and the IsAlert flag of Camera rows. It builds SQL text
 * and runs it through the inherited AdoProvider helpers ExecuteSclar, ExecuteNoQuery and GetRow.
 * Text values go through EscapeText, which doubles single quotes, before being placed inside
 * quoted literals; numbers and dates are appended with ToString. Save replaces a device's schedule
 * by deleting and then inserting. Load fills a Came_RecordEntity from the first matching row. Both
 * use the column-name constants on Came_RecordEntity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Galdafen.CameraManager.Controls.Data;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class Came_Record : AdoProvider
    {
        #region Constructor

        /// <summary>
        /// The connection string goes straight to the AdoProvider base, whose helpers run every
        /// statement below.
        /// </summary>
        public Came_Record(string cs) : base(cs) { }

        #endregion

        #region Helper

        /// <summary>
        /// Doubling each single quote turns it's into it''s, so the quote does not end the SQL
        /// literal. Null passes through as null, which string concatenation and
        /// StringBuilder.Append treat as empty text.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region IsAlert

        /// <summary>
        /// Returns false when no Camera row has this ID. Otherwise the scalar must be a boxed bool,
        /// because it is unboxed directly.
        /// </summary>
        public bool GetIsAlert(int deviceId)
        {
            string q = "SELECT TOP 1 IsAlert FROM Camera WHERE ID = " + deviceId.ToString();
            object o = ExecuteSclar(q);
            return o != null ? (bool)o : false;
        }

        /// <summary>
        /// Writes the flag as the SQL words true or false inside the statement text, and returns
        /// whatever ExecuteNoQuery returns.
        /// </summary>
        public bool SetIsAlert(int deviceId, bool isAlert)
        {
            string q = " UPDATe Camera SET IsAlert = ";
            if (isAlert)
            {
                q += " true ";
            }
            else
            {
                q += " false ";
            }
            q += " WHERE ID = " + deviceId.ToString();
            return ExecuteNoQuery(q);
        }

        /// <summary>
        /// Same lookup keyed by MAC and channel instead of ID. The MAC is escaped because it sits
        /// inside a quoted literal, while the channel is numeric.
        /// </summary>
        public bool GetIsAlert(string mac, int channel)
        {
            string q = "SELECT TOP 1 IsAlert FROM Camera WHERE Mac = '" + EscapeText(mac) + "' AND ChannelNum = " + channel.ToString();
            object o = ExecuteSclar(q);
            return o != null ? (bool)o : false;
        }

        /// <summary>
        /// Same update as the ID overload, but it matches rows by quoted MAC and numeric channel.
        /// </summary>
        public bool SetIsAlert(string mac, int channel, bool isAlert)
        {
            string q = " UPDATe Camera SET IsAlert = ";
            if (isAlert)
            {
                q += " true ";
            }
            else
            {
                q += " false ";
            }
            q += " WHERE Mac = '" + EscapeText(mac) + "' AND ChannelNum = " + channel.ToString();
            return ExecuteNoQuery(q);
        }

        #endregion

        #region Save

        /// <summary>
        /// Every Recording row with the entity's DeviceID is deleted first, whatever its Channel. A
        /// single row is then inserted with the entity's channel, so after a successful call that
        /// device has exactly one schedule row.
        /// </summary>
        public void Save(Came_RecordEntity entity)
        {
            StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("DELETE FROM ");
            builder.Append(Came_RecordEntity.TableName);
            builder.Append(" WHERE ");
            builder.Append(Came_RecordEntity.DeviceIDField);
            builder.Append(" = ");
            builder.Append(entity.DeviceId.ToString());

            // This is for process old data
            if (entity.RepeatByWeekDay == null)
            {
                // The entity itself is changed here. Without it, the direct Replace call on
                // RepeatByWeekDay below would throw on a null string.
                entity.RepeatByWeekDay = "";
            }

            // Now delete the device records
            ExecuteNoQuery(builder.ToString());

            // Clearing the builder lets the INSERT reuse it once the DELETE text has been sent.
            builder.Remove(0, builder.Length);

            builder.Append("INSERT INTO ");
            builder.Append(Came_RecordEntity.TableName);
            builder.Append("(");
            builder.Append(Came_RecordEntity.ScheduleDateField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.ScheduleTimeField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.DeviceIDField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.RepeatTypeField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.RepeatLengthField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.RecordLengthField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.PathField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.MaxSizeField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.RepeatByWeekdayField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.EndatField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.FPSField);
            builder.Append(" , ");
            builder.Append(Came_RecordEntity.ChannelField);
            builder.Append(") VALUES ( '");
            // SchduleDate, SchduleTime and Endat are written with DateTime.ToString in the current
            // culture inside quotes. The database must parse that text back as a date for Load's
            // DateTime casts to work.
            builder.Append(entity.SchduleDate);
            builder.Append("' , '");
            builder.Append(entity.SchduleTime);
            builder.Append("' , ");
            builder.Append(entity.DeviceId.ToString());
            builder.Append(" , ");
            // RepeatType is stored as its integer value; Load turns it back with
            // (ERepeatType)(int).
            builder.Append(((int)entity.RepeatType).ToString());
            builder.Append(" , ");
            builder.Append(entity.RepeatLength.ToString());
            builder.Append(" , ");
            builder.Append(entity.RecordLength.ToString());
            builder.Append(" , '");
            // RecordSavePath goes through EscapeText, so a null path is written as an empty
            // string. RepeatByWeekDay uses Replace directly, which is why the null check above is
            // needed for it alone.
            builder.Append(EscapeText(entity.RecordSavePath));
            builder.Append("' , ");
            builder.Append(entity.MaxSize.ToString());
            builder.Append(" , '");
            builder.Append(entity.RepeatByWeekDay.Replace("'", "''"));
            builder.Append("' , '");
            builder.Append(entity.Endat);
            builder.Append("' , ");
            builder.Append(entity.FPS.ToString());
            builder.Append(" , ");
            builder.Append(entity.ChannelNum.ToString());
            builder.Append(" ");
            builder.Append(")");

            ExecuteNoQuery(builder.ToString());
        }

        #endregion

        #region Load

        /// <summary>
        /// Selects the first row matching both the DeviceID and the Channel already set on the
        /// entity. On a match, every property is overwritten from the row. With no match, only Id
        /// is set to -1, and the other properties keep their values.
        /// </summary>
        public void Load(ref Came_RecordEntity entity)
        {
            string q = "SELECT TOP 1 * FROM " + Came_RecordEntity.TableName + " WHERE " + Came_RecordEntity.DeviceIDField + " = " + entity.DeviceId.ToString() +
                       " AND " + Came_RecordEntity.ChannelField + " = " + entity.ChannelNum.ToString();
            DataRow row = base.GetRow(q);

            if (row != null)
            {
                // Direct casts require the columns to hold exactly int and DateTime values. Text
                // columns use ToString, so a DBNull path or weekday value comes back as an empty
                // string.
                entity.Id = (int)row[Came_RecordEntity.IdField];
                entity.SchduleDate = (DateTime)row[Came_RecordEntity.ScheduleDateField];
                entity.SchduleTime = (DateTime)row[Came_RecordEntity.ScheduleTimeField];
                entity.DeviceId = (int)row[Came_RecordEntity.DeviceIDField];
                entity.RepeatType = (ERepeatType)(int)row[Came_RecordEntity.RepeatTypeField];
                entity.RepeatLength = (int)row[Came_RecordEntity.RepeatLengthField];
                entity.RecordLength = (int)row[Came_RecordEntity.RecordLengthField];
                entity.RecordSavePath = row[Came_RecordEntity.PathField].ToString();
                entity.MaxSize = (int)row[Came_RecordEntity.MaxSizeField];
                entity.RepeatByWeekDay = row[Came_RecordEntity.RepeatByWeekdayField].ToString();
                entity.Endat = (DateTime)row[Came_RecordEntity.EndatField];
                entity.FPS = (int)row[Came_RecordEntity.FPSField];
                entity.ChannelNum = (int)row[Came_RecordEntity.ChannelField];
            }
            else
            {
                entity.Id = -1;
            }
        }

        #endregion
    }
}
