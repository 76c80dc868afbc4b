/*
 * Holds one camera channel's mail-alert settings for display in a property grid and sends them to
 * the device over HTTP. The public properties are plain wrappers over private fields. Attributes
 * put the visible ones in the MailSettings category, and the nested MailPropertySort, attached as
 * the type converter, gives their order. The constructor adjusts the display names of SendFrom and
 * Recipent through the PropertyCommands collection inherited from DynamicTypeDescriptor. Callers
 * fill the properties, including the hidden Ip, CamePort, Root and RootPass, and then call SetCgi,
 * which reads them to build one request URL.
 */
using System;
using System.ComponentModel;

using CustomControls.ApplicationBlocks;

using Galdafen.CameraManager.Controls.Common;
using Galdafen.CameraManager.Controls.Data;

namespace Galdafen.CameraManager.Controls.Cameras
{
    /// <summary>
    /// The TypeConverter attribute ties this type to MailPropertySort below, whose SortOrder array
    /// gives the property names in display order.
    /// </summary>
    [TypeConverter(typeof(Came_MailDetail.MailPropertySort))]
    public class Came_MailDetail : DynamicTypeDescriptor
    {
        #region const Fields

        /// <summary>
        /// Column names of the Camera table that hold mail settings; CameIdField, MacField and
        /// ChannelNoField name the columns that identify a camera channel.
        /// </summary>
        public const string TableName = "Camera";
        public const string CameIdField = "Id";
        public const string MacField = "Mac";
        public const string ChannelNoField = "ChannelNum";
        public const string SMTPServerField = "Server_Email";
        public const string EnableSMTPField = "SendInfo_Email";
        public const string Port_EmailField = "Port_Email";
        public const string User_EmailField = "User_Email";
        public const string Pswd_EmailField = "Pswd_Email";
        public const string SenderFromField = "Sender_Email";
        public const string RecipientField = "Receiver_Email";
        public const string SubjectField = "Subject_Email";
        public const string CheckFlagField = "CheckPswd_Email";

        #endregion

        #region  Private Members

        private int _CameId;
        private string _Mac;
        private int _ChannelNo;
        private bool _EnableSMTP;
        private string _SMTPServer;
        private int _Port;
        private string _UserName;
        private string _Password;
        private string _SendFrom;
        private string _Recipent;
        private string _Subject;
        /// <summary>
        /// _Root and _RootPass are the login SetCgi sends with its request; SetCgi overwrites them
        /// with fixed values when they are null or empty, so those values stay in the object after
        /// the first call.
        /// </summary>
        private string _Root;
        private string _RootPass;
        /// <summary>
        /// _Ip and _CamePort form the host and port of the request URL in SetCgi.
        /// </summary>
        private string _Ip;
        private int _CamePort;

        private bool _CheckFlag;

        #endregion

        /// <summary>
        /// Each block renames the entry if PropertyCommands already has one for the property, and
        /// adds a new PropertyCommand with that display name otherwise, so a name that already has
        /// an entry is not added a second time.
        /// </summary>
        public Came_MailDetail()
        {
            if (PropertyCommands.Contains("SendFrom"))
            {
                PropertyCommands["SendFrom"].DisplayName = "Mail From:";
            }
            else
            {
                PropertyCommands.Add(new
                    CustomControls.HelperClasses.PropertyCommand("SendFrom", true, false, "Mail From:"));
            }

            if (PropertyCommands.Contains("Recipent"))
            {
                PropertyCommands["Recipent"].DisplayName = "Mail To:";
            }
            else
            {
                PropertyCommands.Add(new
                    CustomControls.HelperClasses.PropertyCommand("Recipent", true, false, "Mail To:"));
            }
        }

        #region Property

        /// <summary>
        /// Sent as the Enable parameter; bool.ToString gives True or False, so the device receives
        /// one of those words.
        /// </summary>
        [DescriptionAttribute("Mail motion images"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public bool EnableSMTP
        {
            get
            {
                return _EnableSMTP;
            }
            set
            {
                _EnableSMTP = value;
            }
        }

        [DescriptionAttribute("SMTP Server"),
        CategoryAttribute("MailSettings"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public string SMTPServer
        {
            get
            {
                return _SMTPServer;
            }
            set
            {
                _SMTPServer = value;
            }
        }


        /// <summary>
        /// Hidden from the property grid by Browsable(false), although MailPropertySort still lists
        /// it.
        /// </summary>
        [DescriptionAttribute("SMTP Server port"),
        BrowsableAttribute(false),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings")]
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

        [DescriptionAttribute("SMTP Server user name"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        /// <summary>
        /// Sent as the PassWord query parameter and escaped like the other text values; it is
        /// separate from RootPass, which is the login for the request itself.
        /// </summary>
        [DescriptionAttribute("Password"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }

        /// <summary>
        /// Shown in the grid under the display name Mail From: set by the constructor; SetCgi sends
        /// it as the Sender parameter.
        /// </summary>
        [DescriptionAttribute("Mail From:("),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public string SendFrom
        {
            get
            {
                return _SendFrom;
            }
            set
            {
                _SendFrom = value;
            }
        }

        /// <summary>
        /// Shown in the grid as Mail To: through the constructor; SetCgi sends it as the Receiver
        /// parameter.
        /// </summary>
        [DescriptionAttribute("Mail To:)"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public string Recipent
        {
            get
            {
                return _Recipent;
            }
            set
            {
                _Recipent = value;
            }
        }

        [DescriptionAttribute("Mail Subject"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        /// <summary>
        /// DefaultValue(false) matches the field's initial value, so the grid treats false as
        /// unchanged. When the flag is true, SetCgi appends CHECK to the CheckFlag parameter;
        /// otherwise it leaves the value empty.
        /// </summary>
        [DescriptionAttribute("the MailServer need check password"),
        DefaultValue(false),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(true)]
        public bool CheckFlag
        {
            get
            {
                return _CheckFlag;
            }
            set
            {
                _CheckFlag = value;
            }
        }

        /// <summary>
        /// CameId, Mac and ChannelNo are hidden from the grid and identify the camera channel these
        /// settings belong to, matching the column constants above.
        /// </summary>
        [DescriptionAttribute(""),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(false)]
        public int CameId
        {
            get
            {
                return _CameId;
            }
            set
            {
                _CameId = value;
            }
        }

        [DescriptionAttribute(""),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(false)]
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

        [DescriptionAttribute(""),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        CategoryAttribute("MailSettings"),
        BrowsableAttribute(false)]
        public int ChannelNo
        {
            get
            {
                return _ChannelNo;
            }
            set
            {
                _ChannelNo = value;
            }
        }

        /// <summary>
        /// Root, RootPass, Ip and CamePort carry the connection details SetCgi needs and are kept
        /// out of the grid.
        /// </summary>
        [BrowsableAttribute(false)]
        public string Root
        {
            get
            {
                return _Root;
            }
            set
            {
                _Root = value;
            }
        }

        [BrowsableAttribute(false)]
        public string RootPass
        {
            get
            {
                return _RootPass;
            }
            set
            {
                _RootPass = value;
            }
        }

        [BrowsableAttribute(false)]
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

        [BrowsableAttribute(false)]
        public int CamePort
        {
            get
            {
                return _CamePort;
            }
            set
            {
                _CamePort = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Builds a GET request to SetMail.cgi on the camera and sends it with the root login. Ip
        /// and CamePort must be set first because they are placed into the URL without escaping.
        /// </summary>
        public void SetCgi()
        {
            // Null or empty login values are replaced in the fields themselves, not in local
            // copies, before the request is built.
            if (this._Root == null || this._Root.Length == 0)
            {
                this._Root = "root";
            }

            if (this._RootPass == null || this._RootPass.Length == 0)
            {
                this._RootPass = "pass";
            }

            // Each text value is turned into an empty string when null and then percent-encoded by
            // Uri.EscapeDataString. A Subject of Motion & alert becomes Motion%20%26%20alert, so
            // its ampersand does not start a new parameter. A null Subject gives Subject= with
            // nothing after it.
            string cgiFormat = "http://" + this.Ip + ":" + this.CamePort.ToString() + "/SetMail.cgi?Enable=" +
                               EnableSMTP.ToString() + "&MailServer=" + Uri.EscapeDataString(this.SMTPServer ?? "") +
                               "&Sender=" + Uri.EscapeDataString(this.SendFrom ?? "") +
                               "&Receiver=" + Uri.EscapeDataString(this.Recipent ?? "") +
                               "&Subject=" + Uri.EscapeDataString(this.Subject ?? "") +
                               "&User=" + Uri.EscapeDataString(this.UserName ?? "") +
                               "&PassWord=" + Uri.EscapeDataString(this.Password ?? "") + "&CheckFlag=";

            // The URL ends with CheckFlag=; CHECK is appended only when the flag is true, so false
            // sends an empty value.
            if (this.CheckFlag)
            {
                cgiFormat += "CHECK";
            }

            // Passes the root login, the full URL, the GET method and a null final argument to
            // SharpCgi.GetString. No result of the call is kept, so this method reports nothing
            // back to its caller.
            Galdafen.SharpPlayerLia.SharpCgi.GetString(this._Root, this._RootPass, cgiFormat, "GET",null);
        }

        #endregion

        #region   PropertySorter 

        /// <summary>
        /// SortOrder puts CheckFlag first and Port last. Its entries must match property names
        /// exactly, including the spelling Recipent.
        /// </summary>
        internal class MailPropertySort : PropertySorterBase
        {
            public MailPropertySort()
            {
                SortOrder = new string[] { "CheckFlag", "EnableSMTP", "SMTPServer", "UserName", 
                                            "Password", "Recipent","SendFrom","Subject","Port" };
            }
        }

        #endregion

    }
}
