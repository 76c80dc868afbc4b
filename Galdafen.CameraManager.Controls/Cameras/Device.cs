/*
 * Provides database lookups of device model capabilities and of device rows, and reads or writes a
 * device's FTP, mail, serial port, motion detection and name settings through its CGI. Device
 * builds SQL text against the model table named by DeviceEntity's constants, doubling quotes in
 * model strings, and reads one row per lookup through the inherited GetRow, GetTable and
 * ExecuteNoQuery. Each CGI method creates a new SharpPlayer for the given ip and port. The getters
 * split the reply into key=value lines and copy known keys into a detail object. The setters build
 * a query string starting with "?" and pass it to the matching SharpPlayer call. DeviceEntity
 * holds the model table's column names and matching properties, and DeviceDetail is the value type
 * that GetList fills for each distinct device row.
 */
using System;
using System.Data;
using System.Text;
using Galdafen.CameraManager.Controls.Data;
using Galdafen.SharpPlayerLia;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// DeviceOperator: reads the device models (table A0) and the devices in the Camera table, and
	/// reads and sets each device's settings through its CGI.
	/// </summary>
    public class Device : AdoProvider
	{
		#region Methods

        /// <summary>
        /// Works on the database of Settings.CS.
        /// </summary>
		public Device()
			:base(Settings.CS)
		{			
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlValue(string value)
        {
            // Null passes through unchanged. StringBuilder.Append then appends nothing, so the
            // query compares against an empty quoted string.
            if (value == null)
            {
                return null;
            }
            // Doubling each single quote keeps the value inside its SQL string literal, so A'B
            // becomes A''B.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 获取指定型号支持的通道数。
        /// </summary>
        /// <param name="model">型号</param>
        /// <returns>支持的通道数</returns>
        public int GetChannelNumCountByModel(string model)
        {
            StringBuilder sb = new StringBuilder();

            // TOP 1 limits the lookup to the first row for the model when the table holds more
            // than one.
            sb.Append("SELECT TOP 1 * FROM ");
            sb.Append(DeviceEntity.TableName);
            sb.Append(" WHERE ");
            sb.Append(DeviceEntity.ModelField);
            sb.Append(" = '");
            sb.Append(EscapeSqlValue(model));
            sb.Append("' ");

            DataRow dr = this.GetRow(sb.ToString());
            if (dr == null)
            {
                // -1 means no row exists for the model. The same value comes back when the channel
                // column cannot be parsed, for example when it is DBNull, whose text is empty.
                return -1;
            }
            else
            {
                int ret = -1;
                try
                {
                    ret = int.Parse(dr[DeviceEntity.ChannelField].ToString());
                }
                catch
                {
                }
                return ret;
            }
        }

        /// <summary>
        /// 获取支持串口的配置
        /// </summary>
        /// <param name="rs232"></param>
        /// <param name="rs485"></param>
        /// <param name="model"></param>
        public void GetSerial(ref bool rs232, ref bool rs485, string model)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 * FROM ");
            sb.Append(DeviceEntity.TableName);
            sb.Append(" WHERE ");
            sb.Append(DeviceEntity.ModelField);
            sb.Append(" = '");
            sb.Append(EscapeSqlValue(model));
            sb.Append("' ");

            DataRow dr = this.GetRow(sb.ToString());
            if (dr == null)
            {
                // With no row, both flags become false.
                rs232 = rs485 = false;
            }
            else
            {
                // If a cast fails, for example on a DBNull column, the exception is swallowed and
                // each flag keeps the value it had before. rs232 may already be set when the rs485
                // cast fails.
                try
                {
                    rs232 = (bool)dr[DeviceEntity.Rs232Field];
                    rs485 = (bool)dr[DeviceEntity.Rs485Field];
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 判断是否支持串口中的COM
        /// </summary>
        /// <param name="model">Model</param>
        /// <returns>232或485是否支持</returns>
        public bool GetCOMCanModifiedByModel(string model)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 * FROM ");
            sb.Append(DeviceEntity.TableName);
            sb.Append(" WHERE ");
            sb.Append(DeviceEntity.ModelField);
            sb.Append(" = '");
            sb.Append(EscapeSqlValue(model));
            sb.Append("' ");

            DataRow dr = this.GetRow(sb.ToString());

            bool rs232 = false, rs485 = false;
            // When no row matches, dr is null and the first indexer throws inside this try. Both
            // flags then stay false and the method returns false.
            try
            {
                rs232 = (bool)dr[DeviceEntity.Rs232Field];
                rs485 = (bool)dr[DeviceEntity.Rs485Field];
            }
            catch
            {
            }

            // The result is true when either RS232 or RS485 is supported.
            if (rs232)
            {
                return true;
            }
            else
            {
                return rs485;
            }

        }

        /// <summary>
        /// 获取支持的解析度
        /// </summary>
        /// <param name="model">型号</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="solution">支持的分辨率字段</param>
        /// <param name="solutionId">ID</param>
        public void GetSolutionByModel(string model, ref int width, ref int height, string solution, int solutionId)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 * FROM ");
            sb.Append(DeviceEntity.TableName);
            sb.Append(" WHERE ");
            sb.Append(DeviceEntity.ModelField);
            sb.Append(" = '");
            sb.Append(EscapeSqlValue(model));
            sb.Append("' ");

            DataRow dr = this.GetRow(sb.ToString());

            // -1 for both sizes marks a model with no row.
            if (dr == null)
            {
                width = -1;
                height = -1;
                return;
            }
            else
            {
                string sult = dr[solution].ToString();

                // A blank column leaves width and height at the values the caller passed in.
                if (sult != null && sult.Trim().Length > 0)
                {
                    // The column holds comma-separated WIDTHxHEIGHT entries, and solutionId picks
                    // one by position. For "640x480,320x240" with solutionId 1, width is 320 and
                    // height is 240.
                    string[] strSult = sult.Split(",".ToCharArray())[solutionId].Split("x".ToCharArray());
                    width = int.Parse(strSult[0]);
                    height = int.Parse(strSult[1]);
                }
            }
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns>列表</returns>
        public DeviceDetail[] GetList()
        {
            StringBuilder sb = new StringBuilder();

            // DISTINCT collapses Camera rows that share all five selected columns into one device
            // entry.
            sb.Append("SELECT DISTINCT ");
            sb.Append("Mac");
            sb.Append(",");
            sb.Append("Ip");
            sb.Append(",");
            sb.Append("Port");
            sb.Append(",");
            sb.Append("DeviceName");
            sb.Append(",");
            sb.Append("DeviceModel");
            sb.Append(" FROM ");
            sb.Append("Camera");

            DataTable tb = this.GetTable(sb.ToString(),"TEMP");

            if (tb == null || tb.Rows.Count == 0)
            {
                // An empty Camera table gives null rather than an empty array, so callers must
                // check for null.
                return null;
            }
            else
            {
                // DeviceDetail is a struct, so each array slot already exists and is filled in
                // place through its index.
                DeviceDetail[] detail = new DeviceDetail[tb.Rows.Count];
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].Mac = tb.Rows[i]["Mac"].ToString();
                    detail[i].DeviceName = tb.Rows[i]["DeviceName"].ToString();
                    detail[i].Ip = tb.Rows[i]["Ip"].ToString();
                    // Port is parsed from the column's text. A non-numeric value throws out of
                    // GetList.
                    detail[i].Port = int.Parse(tb.Rows[i]["Port"].ToString());
                    detail[i].Model = tb.Rows[i]["DeviceModel"].ToString();
                }
                return detail;
            }
        }

        #region Device settings through CGI


        /// <summary>
        /// 获取网路设置的FTP栏位资料。
        /// </summary>
        /// <param name="ip">机器的IP</param>
        /// <param name="port">机器的PORT</param>
        /// <returns>网路设置的FTP栏位数据</returns>
        public Came_FTPDetail GetFtpByCgi(string ip, int port)
        {
            // Each call creates a new SharpPlayer for the device address, and nothing is kept
            // between calls.
            SharpPlayer player = new SharpPlayer(ip, port);

            Came_FTPDetail detail = new Came_FTPDetail();

            // The reply has one key=value pair per line. Splitting on "\n" leaves any trailing
            // "\r", which the Trim calls remove.
            string[] quryFTP = player.GetFtp().Split("\n".ToCharArray());

            foreach (string f in quryFTP)
            {
                // Blank lines are skipped before splitting, so every remaining line is checked
                // against the known keys.
                if (f.Trim().Length==0)
                {
                    continue;
                }

                // Split cuts at every "=", so index 1 holds only the text up to a second "=" if
                // the value contains one.
                string[] VALUEFTP = f.Split("=".ToCharArray());
                switch (VALUEFTP[0].Trim())
                {
                    case "FtpServer":
                        // Values are trimmed, so spaces around the "=" are dropped.
                        detail.FTPServer = VALUEFTP[1].Trim();
                        break;
                    case "User":					
                        detail.UserName = VALUEFTP[1].Trim();
                        break;
                    case "Pass":						
                        detail.Password = VALUEFTP[1].Trim();
                        break;
                    case "Account":
                        detail.Account = VALUEFTP[1].Trim();
                        break;
                    case "UploadPath":
                        detail.UploadPath = VALUEFTP[1].Trim();
                        break;
                    // Only "0" disables upload. Any other value, including an empty one, enables
                    // it.
                    case "Enable":
                        if (VALUEFTP[1].Trim()=="0")
                        {
                            detail.EnableUpload = false;
                        }
                        else
                        {
                            detail.EnableUpload = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            return detail;
        }

        /// <summary>
        /// 获取网路设置的COM栏位资料。
        /// </summary>
        /// <param name="ip">机器IP</param>
        /// <param name="port">机器PORT</param>
        /// <returns>网路设置的COM栏位资料</returns>
        public Came_COMDetail GetComByCgi(string ip, int port)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            Came_COMDetail detail = new Came_COMDetail();

            // Blank lines are not skipped here. Such a line splits into one empty key, which falls
            // to the default case without reading index 1.
            string[] queryCOM = player.GetCom().Split("\n".ToCharArray());
            foreach (string f in queryCOM)
            {
                string[] valueCOM = f.Split("=".ToCharArray());

                switch (valueCOM[0].Trim())
                {
                    case "COM":
                        detail.COMPort = valueCOM[1].Trim();
                        break;
                    case "Mode":
                        // Any value other than "232" or "485" leaves COMPortMode unchanged.
                        if (valueCOM[1].Trim() == "232")
                        {
                            detail.COMPortMode = EComPortMode.RS232;
                        }
                        else if (valueCOM[1].Trim() == "485")
                        {
                            detail.COMPortMode = EComPortMode.RS485;
                        }
                        break;
                    case "BaudRate":
                        // Appends the unit to the baud rate, so "9600" becomes "9600bps".
                        // SetComByCgi removes it again.
                        detail.BaudRate = valueCOM[1].Trim() + "bps";
                        break;
                    case "Parity":

                        // Parity arrives as a number and is cast straight to EParity. SetComByCgi
                        // sends the same number back.
                        detail.Parity = (EParity)int.Parse(valueCOM[1].Trim());
                        break;
                    case "DataBits":
                        detail.DataBits = valueCOM[1].Trim();
                        break;
                    case "StopBits":
                        detail.StopBits = valueCOM[1].Trim();
                        break;
                    case "FlowCtl":
                        detail.COMFlowCtrl = valueCOM[1].Trim();
                        break;
                    default:
                        break;
                    
                }
            }
            return detail;
        }

        /// <summary>
        /// 获取网路设置的MAIL栏位资料
        /// </summary>
        /// <param name="ip">设备的IP</param>
        /// <param name="port">设备的PORT</param>
        /// <returns>网路设置的MAIL栏位资料</returns>
        public Came_MailDetail GetMailByCgi(string ip, int port)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            Came_MailDetail detail = new Came_MailDetail();

            // Reads the mail reply in the same one-pair-per-line form as the FTP reply.
            string[] quryMail = player.GetMail().Split("\n".ToCharArray());

            foreach (string s in quryMail)
            {
                if (s.Trim().Length==0)
                {
                    continue;
                }

                string[] VALUEMAIL = s.Split("=".ToCharArray());

                switch (VALUEMAIL[0].Trim())
                {
                    case "MailServer":									
                        detail.SMTPServer = VALUEMAIL[1].Trim();
                        break;
                    case "Sender":
                        detail.SendFrom = VALUEMAIL[1].Trim();
                        break;
                    case "Receiver":
                        detail.Recipent = VALUEMAIL[1].Trim();
                        break;
                    case "Subject":
                        detail.Subject = VALUEMAIL[1].Trim();
                        break;
                    case "User":
                        detail.UserName = VALUEMAIL[1].Trim();
                        break;
                    case "PassWord":
                        detail.Password = VALUEMAIL[1].Trim();
                        break;
                    case "CheckFlag":
                        // "0" clears CheckFlag, and any other value sets it.
                        if (VALUEMAIL[1].Trim() == "0")
                        {
                            detail.CheckFlag = false;
                        }
                        else
                        {
                            detail.CheckFlag = true;
                        }
                        break;
                    case "Enable":
                        // Same rule as CheckFlag: "0" disables SMTP and any other value enables
                        // it.
                        if (VALUEMAIL[1].Trim()=="0")
                        {
                            detail.EnableSMTP = false;
                        }
                        else
                        {
                            detail.EnableSMTP = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return detail;
        }

        /// <summary>
        /// 修改网路设置MAIL栏位参数
        /// </summary>
        /// <param name="ip">设备的IP</param>
        /// <param name="port">设备的PORT</param>
        /// <param name="detail">Mail</param>
        public void SetMailByCgi(string ip, int port, Came_MailDetail detail)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            // Values are URL-encoded into the query string. Enable is sent as "true"/"false",
            // while CheckFlag is sent as "CHECK" or an empty value.
            string PMAIL = "?Enable=" + (detail.EnableSMTP ? "true" : "false") +
                "&MailServer=" + Uri.EscapeDataString(detail.SMTPServer ?? "") +
                "&Sender=" + Uri.EscapeDataString(detail.SendFrom ?? "") +
                "&Receiver=" + Uri.EscapeDataString(detail.Recipent ?? "") +
                "&Subject=" + Uri.EscapeDataString(detail.Subject ?? "") +
                "&User=" + Uri.EscapeDataString(detail.UserName ?? "") +
                "&PassWord=" + Uri.EscapeDataString(detail.Password ?? "") +
                "&CheckFlag=" + (detail.CheckFlag ? "CHECK" : "");

            // The finished query string is passed to SharpPlayer as is.
            player.SetMail(PMAIL);
        }

        /// <summary>
        /// 修改网路设置COM栏位参数
        /// </summary>
        /// <param name="ip">设备的IP</param>
        /// <param name="port">设备的PORT</param>
        /// <param name="detail">COM栏位资料</param>
        public void SetComByCgi(string ip, int port, Came_COMDetail detail)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            // Any mode other than RS232 is sent as 485.
            string PCOM = "?ComMode=";
            if (detail.COMPortMode == EComPortMode.RS232)
            {
                PCOM = PCOM + "232";
            }
            else
            {
                PCOM = PCOM + "485";
            }
            // BaudRate drops the "bps" suffix that GetComByCgi adds, so "9600bps" goes out as
            // 9600. Parity goes out as the enum's numeric value. DataBits and StopBits are sent as
            // stored, without URL encoding.
            PCOM = PCOM + "&BaudRate=" + detail.BaudRate.Replace("bps", "") +
            "&Parity=" + ((int)detail.Parity) +
                "&DataBits=" + detail.DataBits +
                "&StopBits=" + detail.StopBits;

            player.SetCom(PCOM);
        }

        /// <summary>
        /// 修改网路设置FTP栏位参数
        /// </summary>
        /// <param name="ip">设备的IP</param>
        /// <param name="port">设备的PORT</param>
        /// <param name="detail">FTP 单元资料</param>
        public void SetFtpByCgi(string ip, int port, Came_FTPDetail detail)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            // Enable is sent as "true" or "false", while GetFtpByCgi reads "0" as disabled and
            // anything else as enabled.
            string PFTP = "?Enable=";

            if (detail.EnableUpload)
            {
                PFTP = PFTP + "true";
            }
            else
            {
                PFTP = PFTP + "false";
            }

            // Values go into the query string URL-encoded, in the same key names that GetFtpByCgi
            // reads.
            PFTP = PFTP + "&FtpServer=" + Uri.EscapeDataString(detail.FTPServer ?? "") +
                "&User=" + Uri.EscapeDataString(detail.UserName ?? "") +
                "&Pass=" + Uri.EscapeDataString(detail.Password ?? "") +
                "&Account=" + Uri.EscapeDataString(detail.Account ?? "") +
                "&UploadPath=" + Uri.EscapeDataString(detail.UploadPath ?? "");
            // Sends the finished query string. Every field goes out on each call, including empty
            // ones.
            player.SetFtp(PFTP);
        }

        /// <summary>
        /// 设置是否支持侦测
        /// </summary>
        /// <param name="ip">MAC IP</param>
        /// <param name="port">MAC PORT</param>
        /// <param name="channelNum">通道号</param>
        /// <param name="enable">是否支持侦测</param>
        public void SetMotionDetect(string ip, int port, int channelNum, bool enable)
        {
            SharpPlayer player = new SharpPlayer(ip, port);

            // channelNum selects which channel's motion detection is switched on or off.
            player.SetMotionDetect(channelNum, enable);
        }

        /// <summary>
        /// 设置设备的名称
        /// </summary>
        /// <param name="ip">主机IP</param>
        /// <param name="port">主机PORT</param>
        /// <param name="mac">主机MAC</param>
        /// <param name="deviceName">设备名称</param>
        public void SetDeviceName(string ip, int port, string mac, string deviceName)
        {
            SharpPlayer player = new SharpPlayer(ip, port);


            // The database is updated before the device is told. If the player call throws, the
            // stored name already holds the new value. Every Camera row with this Mac gets the
            // name.
            string sql = "UPDATE Camera SET DeviceName = '" + deviceName.Replace("'", "''") + "' WHERE Mac = '" + EscapeSqlValue(mac) + "' ";

            this.ExecuteNoQuery(sql);            

            player.SetDeviceName(deviceName);
        }

        #endregion
        #endregion

    }

    #region device设备实体类

    /// <summary>
    /// DeviceEntity 实体类
    /// </summary>
    public class DeviceEntity
    {
        #region Members

        /// <summary>
        /// 是否支持RS232端口
        /// </summary>
        private bool _Rs232;
        /// <summary>
        /// 是否支持RS485端口
        /// </summary>
        private bool _Rs485;
        /// <summary>
        /// 型号
        /// </summary>
        private string _Model;
        /// <summary>
        /// 是否支持串口
        /// </summary>
        private bool _Com;
        /// <summary>
        /// 通道数
        /// </summary>
        private int _Channel;
        /// <summary>
        /// NTSC格式
        /// </summary>
        private string _Ntsc;
        /// <summary>
        /// PAL格式
        /// </summary>
        private string _Pal;

        #endregion

        #region Lib

        /// <summary>
        /// Device的表名
        /// </summary>
        public const string TableName = "A0";

        /// <summary>
        /// Device的型号列名
        /// </summary>
        public const string ModelField = "A1";

        /// <summary>
        /// Device的com列名
        /// </summary>
        public const string ComField = "A2";

        /// <summary>
        /// Device的通道数列名
        /// </summary>
        public const string ChannelField = "A3";

        /// <summary>
        /// Device的Ntsc列名
        /// </summary>
        public const string NtscField = "A4";

        /// <summary>
        /// Device的Pal列名
        /// </summary>
        public const string PalField = "A5";

        /// <summary>
        /// Device的Rs232列名
        /// </summary>
        public const string Rs232Field = "A6";

        /// <summary>
        /// Device的Rs485列名
        /// </summary>
        public const string Rs485Field = "A7";

        #endregion

        #region Constructor

        /// <summary>
        /// Device的构造函数
        /// </summary>
        public DeviceEntity()
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// 是否支持Rs232
        /// </summary>
        public bool Rs232
        {
            get { return _Rs232; }
            set { _Rs232 = value; }
        }

        /// <summary>
        /// 是否支持Rs485
        /// </summary>
        public bool Rs485
        {
            get { return _Rs485; }
            set { _Rs485 = value; }
        }

        /// <summary>
        /// 型号
        /// </summary>
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        /// <summary>
        /// 是否支持串口配置
        /// </summary>
        public bool Com
        {
            get { return _Com; }
            set { _Com = value; }
        }

        /// <summary>
        /// 支持的通道数
        /// </summary>
        public int Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }

        /// <summary>
        /// NTSC的限制支持解析度
        /// </summary>
        public string Ntsc
        {
            get { return _Ntsc; }
            set { _Ntsc = value; }
        }

        /// <summary>
        /// PAL的限制支持解析度
        /// </summary>
        public string Pal
        {
            get { return _Pal; }
            set { _Pal = value; }
        }

        #endregion
    }

    #endregion

    #region DeviceDetail

    /// <summary>
    /// 设备基本资槽
    /// </summary>
    public struct DeviceDetail
    {
        /// <summary>
        /// 设备的型号
        /// </summary>
        private string _Model;
        
        /// <summary>
        /// 设备的IP
        /// </summary>
        private string _Ip;
        
        /// <summary>
        /// 设备的Port
        /// </summary>
        private int _Port;
        
        /// <summary>
        /// 设备的名称
        /// </summary>
        private string _DeviceName;

        /// <summary>
        /// 设备的Mac
        /// </summary>
        private string _Mac;
        
        /// <summary>
        /// One of the five Camera columns that GetList copies into each entry.
        /// </summary>
        public string Mac
        {
            get
            {
                return _Mac;
            }
            set
            {
                _Mac = value;
            }
        }

        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                _DeviceName = value;
            }
        }

        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }
        
        public string Ip
        {
            get
            {
                return _Ip;
            }
            set
            {
                _Ip = value;
            }
        }
        
        /// <summary>
        /// Holds the integer parsed from the Camera table's Port column by GetList.
        /// </summary>
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
    }
    #endregion
}
