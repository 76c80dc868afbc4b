/*
 * Maps camera layouts to two tables. Each TLayoutCollection row is a named collection, and it owns
 * many TLayout rows that point back to it through CollectionId; each TLayout row holds one pane's
 * camera id list, rotate time and bandwidth. CLayoutCollection builds SQL text from the field
 * constants and runs it through the AdoProvider methods GetTable, GetRow, ExecuteNoQuery and
 * ExecuteSclar. Saving a collection means calling Create or DeleteLayouts first, then AddLayout
 * once per pane. Delete removes the pane rows before the collection row.
 */
using System;
using System.Collections;
using Galdafen.CameraManager.Controls.Data;
using System.Data;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class LayoutDetail
    {
        public const string TableName = "TLayout";
        public const string IdField = "LayoutId";
        public const string CamerasField = "CameraId_List";
        public const string RotateField = "RotateTime";
        public const string CollectionIdField = "CollectionId";
        public const string BandWidthField = "BandWidth";
        /// <summary>
        /// Stays 400 unless GetLayouts loads a stored value or a caller sets it.
        /// </summary>
        private int _BandWidth = 400;
        public int BandWidth
        {
            get { return _BandWidth; }
            set{_BandWidth = value;}
        }
        
        private int _Id;
        private string _CameIdList;
        private int _Rotate;
        private int _CollectionId;
        /// <summary>
        /// Holds the camera ids as boxed ints, and CameIdList is built from it on every read.
        /// </summary>
        private ArrayList _CameArray;
        public int CollectionId
        {
            get { return _CollectionId; }
            set { _CollectionId = value; }
        }
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string CameIdList
        {
            get
            {
                // Each read rebuilds the string from _CameArray, which overwrites whatever the
                // setter stored. For example, ids 3, 7 and 12 give "3,7,12", and an empty array
                // gives "".
                _CameIdList = "";
                for (int i = 0; i < _CameArray.Count; i++)
                {
                    if (i > 0)
                        _CameIdList += ",";
                    _CameIdList += _CameArray[i].ToString();
                }

                return _CameIdList;
            }
            set
            {
                // The setter appends the parsed ids to the existing array and does not clear it
                // first, so setting the property twice adds both lists. Blank pieces are skipped,
                // so " 3,,7 " adds 3 and 7. A piece that is not a number makes int.Parse throw
                // FormatException.
                this._CameIdList = value.Trim();
                string[] ids = value.Split(",".ToCharArray());
                foreach (string id in ids)
                {
                    if (id.Trim().Length != 0)
                    {
                        this._CameArray.Add(int.Parse(id.Trim()));
                    }
                }
            }
        }
        public LayoutDetail(): base()
        {
            // The array must exist before any use, because CameIdList, AddCame and DelCame all
            // dereference it without a null check.
            this._CameArray = new ArrayList();
        }

        public int Rotate
        {
            get { return _Rotate; }
            set { _Rotate = value; }
        }
        public void AddCame(int id)
        {
            // Does not check for duplicates, so the same id can be added more than once.
            this._CameArray.Add(id);
        }
        public void DelCame(int id)
        {
            // Removes every occurrence of the id. It walks backwards so that RemoveAt does not
            // shift items that have not been checked yet.
            for (int i = _CameArray.Count - 1; i >= 0; i--)
            {
                if ((int)_CameArray[i] == id)
                {
                    _CameArray.RemoveAt(i);
                }
            }
        }
        public ArrayList CameArray
        {
            // Returns the live list itself, so changes a caller makes show up in CameIdList.
            get { return this._CameArray; }
        }
    }
    public class CLayoutCollection : AdoProvider
    {

        public CLayoutCollection() : base(Settings.CS){}
        
        #region Layout
        public LayoutDetail[] GetLayouts(int collectionId)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(LayoutDetail.TableName);
            sb.Append(" WHERE ");
            sb.Append(LayoutDetail.CollectionIdField);
            sb.Append(" = ");
            sb.Append(collectionId);
            sb.Append(" ORDER BY ");
            sb.Append(LayoutDetail.IdField);
            sb.Append(" ASC ");
            // Ordered by LayoutId ascending, so LoadLayout can hand pane i to player i.
            DataTable dt = this.GetTable(sb.ToString(), "TEMP");
            if (dt == null || dt.Rows.Count == 0)
            {
                // Returns null, not an empty array, when the collection has no panes.
                return null;
            }
            else
            {
                LayoutDetail[] re = new LayoutDetail[dt.Rows.Count];
                for (int i = 0; i < re.Length; i++)
                {
                    re[i] = new LayoutDetail();
                    // The (int) casts expect int columns, and a DBNull value in one of them throws
                    // InvalidCastException.
                    re[i].Id = (int)dt.Rows[i][LayoutDetail.IdField];            
                    // DBNull.ToString() gives "", which the setter turns into an empty camera
                    // list.
                    re[i].CameIdList = dt.Rows[i][LayoutDetail.CamerasField].ToString();
                    re[i].CollectionId = (int)dt.Rows[i][LayoutDetail.CollectionIdField];
                    re[i].Rotate = (int)dt.Rows[i][LayoutDetail.RotateField];
                    re[i].BandWidth=(int)dt.Rows[i][LayoutDetail.BandWidthField];

                }
                return re;
            }
        }
        public int Create(string layoutName)
        {
            // Single quotes in the name are doubled, so O'Brien is stored as 'O''Brien'.
            string cmdText = "INSERT INTO " + LayoutCollectionDetail.TableName +
                                        " ( " + LayoutCollectionDetail.LayoutNameField +
                                        " ) VALUES ( '" + layoutName.Replace("'", "''") + "' ) ";
            this.ExecuteNoQuery(cmdText);
            cmdText = "SELECT MAX(" + LayoutCollectionDetail.IdField + ") FROM " + LayoutCollectionDetail.TableName;
            // Returns the largest collection id in the table after the insert, and that value is
            // used as the new row's id.
            return int.Parse(this.ExecuteSclar(cmdText).ToString());
        }

        /// <summary>
        /// 删除布局
        /// </summary>
        /// <param name="collectionId">布局ID</param>
        /// <returns></returns>
        public bool DeleteLayouts(int collectionId)
        {
            // Removes only the pane rows and keeps the collection row. SaveLayout relies on this
            // to overwrite a collection and then re-add its panes.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("DELETE FROM ");
            builder.Append(LayoutDetail.TableName);
            builder.Append(" WHERE ");
            builder.Append(LayoutDetail.CollectionIdField);
            builder.Append(" = ");
            builder.Append(collectionId);
            return this.ExecuteNoQuery(builder.ToString());
        }
               
        public int AddLayout(LayoutDetail layout,int collectionId)
        {
            System.Text.StringBuilder ins = new System.Text.StringBuilder();
            ins.Append(" INSERT INTO ");
            ins.Append(LayoutDetail.TableName);
            ins.Append(" ( ");
            ins.Append(LayoutDetail.CollectionIdField);
            ins.Append(",");
            ins.Append(LayoutDetail.CamerasField);
            ins.Append(",");
            ins.Append(LayoutDetail.RotateField);
            ins.Append(",");
            ins.Append(LayoutDetail.BandWidthField);
            ins.Append(" ) VALUES ( ");
            // Writes the collectionId argument, not layout.CollectionId. The camera list goes in
            // as a quoted string such as '3,7,12'.
            ins.Append(collectionId);
            ins.Append(",'");
            ins.Append(layout.CameIdList);
            ins.Append("' , ");
            ins.Append(layout.Rotate);
            ins.Append(",");
            ins.Append(layout.BandWidth);
            ins.Append(") ");
            this.ExecuteNoQuery(ins.ToString());

            // Empties the builder so it can be reused for the id query.
            ins.Remove(0, ins.Length);
            ins.Append("SELECT MAX(");
            ins.Append(LayoutDetail.IdField);
            ins.Append(") FROM ");
            ins.Append(LayoutDetail.TableName);

            // Returns MAX(LayoutId), read the same way Create reads the collection id.
            return int.Parse(this.ExecuteSclar(ins.ToString()).ToString());
        }

        /// <summary>
        /// Deletes one pane row, chosen by its own id.
        /// </summary>
        public bool DeleteLayout(int layoutId)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("DELETE FROM ");
            sb.Append(LayoutDetail.TableName);
            sb.Append(" WHERE ");
            sb.Append(LayoutDetail.IdField);
            sb.Append(" = ");
            sb.Append(layoutId);
            return this.ExecuteNoQuery(sb.ToString());
        }

        public bool Delete(int collectionId)
        {
            System.Text.StringBuilder cmd = new System.Text.StringBuilder();
            cmd.Append("DELETE FROM ");
            cmd.Append(LayoutDetail.TableName);
            cmd.Append(" WHERE ");
            cmd.Append(LayoutDetail.CollectionIdField);
            cmd.Append(" = ");
            cmd.Append(collectionId);
            // Pane rows are deleted first, and then the collection row they point to.
            this.ExecuteNoQuery(cmd.ToString());
            cmd.Remove(0, cmd.Length);
            cmd.Append("DELETE FROM ");
            cmd.Append(LayoutCollectionDetail.TableName);
            cmd.Append(" WHERE ");
            cmd.Append(LayoutCollectionDetail.IdField);
            cmd.Append(" = ");
            cmd.Append(collectionId);
            this.ExecuteNoQuery(cmd.ToString());
            // Returns true whatever the two ExecuteNoQuery calls report.
            return true;
        }

        public LayoutCollectionDetail[] GetList()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT ");
            sb.Append(LayoutCollectionDetail.IdField);
            sb.Append(",");
            sb.Append(LayoutCollectionDetail.LayoutNameField);
            sb.Append(" FROM ");
            sb.Append(LayoutCollectionDetail.TableName);
            // The query has no ORDER BY, so the order is whatever the database returns.
            DataTable dt=this.GetTable(sb.ToString(), "TEMP");
            if (dt == null || dt.Rows.Count == 0)
            {
                // Returns null when there are no collections.
                return null;
            }
            LayoutCollectionDetail[] collections = new LayoutCollectionDetail[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                collections[i] = new LayoutCollectionDetail();
                collections[i].Id = (int)dt.Rows[i][LayoutCollectionDetail.IdField];
                collections[i].LayoutName = dt.Rows[i][LayoutCollectionDetail.LayoutNameField].ToString();
            }
            return collections;
        }

        public LayoutCollectionDetail GetDetail(int collId)
        {
            System.Text.StringBuilder sb=new System.Text.StringBuilder();
            sb.Append("SELECT TOP 1 * FROM ");
            sb.Append(LayoutCollectionDetail.TableName);
            sb.Append(" WHERE ");
            sb.Append(LayoutCollectionDetail.IdField);
            sb.Append(" = ");
            sb.Append(collId);
            DataRow dr=this.GetRow(sb.ToString());
            LayoutCollectionDetail coll = new LayoutCollectionDetail();
            // A struct cannot be null, so an Id of -1 is what signals that no row was found.
            coll.Id = -1;
            if (dr == null)
            {
                return coll;
            }
            coll.Id = (int)dr[LayoutCollectionDetail.IdField];
            coll.LayoutName = dr[LayoutCollectionDetail.LayoutNameField].ToString();
            return coll;
        }
        #endregion
        #region bandwith
        /// <summary>
        /// Sets the same bandwidth on every pane of one collection.
        /// </summary>
        public bool UpdateBandWidthByCollId(int collId, int bandWidth)
        {
            System.Text.StringBuilder sb=new System.Text.StringBuilder();
            sb.Append("UPDATE ");
            sb.Append(LayoutDetail.TableName);
            sb.Append(" SET ");
            sb.Append(LayoutDetail.BandWidthField);
            sb.Append(" = ");
            sb.Append(bandWidth);
            sb.Append(" WHERE ");
            sb.Append(LayoutDetail.CollectionIdField);
            sb.Append(" = ");
            sb.Append(collId);
            return this.ExecuteNoQuery(sb.ToString());
        }
        /// <summary>
        /// Sets the bandwidth of one pane, chosen by its LayoutId.
        /// </summary>
        public bool UpdateLayoutBandWidth(int layoutId, int bandWidth)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("UPDATE ");
            sb.Append(LayoutDetail.TableName);
            sb.Append(" SET ");
            sb.Append(LayoutDetail.BandWidthField);
            sb.Append(" = ");
            sb.Append(bandWidth);
            sb.Append(" WHERE ");
            sb.Append(LayoutDetail.IdField);
            sb.Append(" = ");
            sb.Append(layoutId);
            return this.ExecuteNoQuery(sb.ToString());
        }
        #endregion
    }

    /// <summary>
    /// Is a value type, so each assignment copies it.
    /// </summary>
    public struct LayoutCollectionDetail
    {
        public const string TableName = "TLayoutCollection";
        public const string IdField = "CollectionId";
        public const string LayoutNameField = "LayoutName";
        private int _Id;
        private string _LayoutName;
        public override string ToString()
        {
            // List controls call ToString to get display text, so a collection appears under its
            // LayoutName.
            return this._LayoutName;
        }
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string LayoutName
        {
            get { return _LayoutName; }
            set { _LayoutName = value; }
        }
    }
}
