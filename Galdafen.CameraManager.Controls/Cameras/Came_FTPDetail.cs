/*
 * Holds one camera channel's FTP upload settings, both for display in a property grid and for
 * storage. The constants name the Camera table and its columns, which Came_FTP uses to build its
 * UPDATE and SELECT statements, keyed by Mac and ChannelNo. Attributes on the properties decide
 * what the grid shows under FTPSettings, and the nested FtpPropertySort, attached through the
 * class's TypeConverter attribute, fixes their order. Root, RootPass, Ip and CamePort are not
 * stored by Came_FTP; SetCgi uses them to send the settings to the camera over HTTP GET.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System;
	using System.ComponentModel;

	using Galdafen.SharpPlayerLia;
	using CustomControls.ApplicationBlocks;
	using CustomControls.HelperClasses;
	using Galdafen.CameraManager.Controls.Common;
	/// <summary>
	/// 用于摄像头FTP属性，是对于host字符串与camera属性表的封装
	/// </summary>
	[TypeConverter(typeof(Came_FTPDetail.FtpPropertySort))]
	public class Came_FTPDetail :DynamicTypeDescriptor
	{
		#region 封装有关Camera实体对象的属性
		#region const Fields
		/// <summary>
		/// The FTP columns below belong to the Camera table; Came_FTP selects and updates a row by
		/// MacField and ChannelNoField together.
		/// </summary>
		public const string TableName = "Camera";
		public const string CameIdField = "Id";
		public const string FTPAccountField = "Account_Ftp";
		/// <summary>
		/// 主键，是唯一的
		/// </summary>
		public const string MacField = "Mac";
		/// <summary>
		/// 主键，是唯一的
		/// </summary>
		public const string ChannelNoField = "ChannelNum";
		/// <summary>
		/// Column names differ from property names (EnableMotionDetect maps to
		/// "AbleMontionDetect"), so SQL must use these constants and not the property names.
		/// </summary>
		public const string EnableMotionDetectField = "AbleMontionDetect";
		public const string EnableUploadField = "SendInfo_Ftp";
		public const string FTPServerField = "Server_Ftp";
		public const string PortField = "FTP_Port";
		public const string UserNameField = "User_Ftp";
		public const string PasswordField = "Pswd_Ftp";
		public const string UploadPathField = "UpLoadDir_Ftp";


		#endregion

		#region fields
		private int _CameId;//摄像头的ID
		private string _Mac;//一个摄像头可以有四个通道
		private int _ChannelNo;//默认为0，未设置

		private bool _EnableMotionDetect;//是否启用运动侦测状态
		private bool _EnableUpload;//运动侦测报警是否上传

		private string _FTPServer;
		/// <summary>
		/// 使用整型处理端口
		/// </summary>
		private int _Port;
		private string _UserName;
		private string _Password;
		private string _UploadPath;
		#endregion



		#region 属性
		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(false),
		Description(""),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public int CameId
		{
			get
			{return _CameId;}
			set
			{_CameId = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("")]
		public string Mac
		{
			get
			 {return _Mac;}
			set
			 {_Mac = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("")]
		public int ChannelNo
		{
			get
			 {return _ChannelNo;}
			set
			 {_ChannelNo = value;}

		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("Enable Motion Detect")]
		public bool EnableMotionDetect
		{
			get 
			{return _EnableMotionDetect;}
			set
			{_EnableMotionDetect = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("Upload motion images")]
		public bool EnableUpload
		{
			get 
			{return _EnableUpload;}
			set 
			{_EnableUpload = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("FTP Server")]
		public string FTPServer
		{
			get 
			{return _FTPServer;}
			set 
			{_FTPServer = value;}
		}

		/// <summary>
		/// Hidden from the grid even though FtpPropertySort lists it, so the port changes only in
		/// code or through Came_FTP, and SetCgi does not send it.
		/// </summary>
		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("FTP Server port!")]
		public int Port
		{
			get 
			{return _Port;}
			set 
			{_Port = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("The user name of ftp server!")]
		public string UserName
		{
			get 
			{return _UserName;}
			set 
			{_UserName = value;}
		}

		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("User password!")]
		public string Password
		{
			get 
			{return _Password;}
			set 
			{_Password = value;}
		}


		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("FTP save path!")]
		public string UploadPath
		{
			get 
			{return _UploadPath;}
			set 
			{_UploadPath = value;}
		}


		/// <summary>
		/// Connection data for the camera's CGI interface; Came_FTP neither reads nor writes these,
		/// so the caller must fill them before calling SetCgi.
		/// </summary>
		private string _Root ;
		private string _RootPass;
		private string _Ip;
		private	int    _CamePort;
		/// <summary>
		/// root
		/// </summary>
		[BrowsableAttribute(false)]
		public string Root
		{
			get
			{return _Root;}
			set
			{_Root = value;}
		}

		/// <summary>
		/// root pass
		/// </summary>
		[BrowsableAttribute(false)]
		public string RootPass
		{
			get
			{return _RootPass;}
			set
			{_RootPass = value;}
		}

		/// <summary>
		/// camIp
		/// </summary>
		[BrowsableAttribute(false)]
		public string Ip
		{
			get
			{return _Ip;}
			set
			{_Ip = value;}
		}

		/// <summary>
		/// cam port
		/// </summary>
		[BrowsableAttribute(false)]
		public int CamePort
		{
			get
			{return _CamePort;}
			set
			{_CamePort = value;}
		}

		/// <summary>
		/// Stored in the Account_Ftp column and sent by SetCgi as the Account parameter.
		/// </summary>
		private string _Account;
		[CategoryAttribute("FTPSettings"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Description("Some FTP require this")]
		public string Account
		{
			get
			{return _Account;}
			set
			{_Account = value;}
		}
		#endregion

		#endregion

		#region functions

		/// <summary>
		/// Makes sure PropertyCommands, inherited from DynamicTypeDescriptor, holds an entry for
		/// FTPServer: an existing entry has ReadOnly cleared, and otherwise a new entry is added.
		/// </summary>
		public Came_FTPDetail()
		{
			if(this.PropertyCommands.Contains("FTPServer"))
			{this.PropertyCommands["FTPServer"].ReadOnly=false;}
			else
			{this.PropertyCommands.Add(new PropertyCommand("FTPServer",true,false,"Ftp Server"));}
		}

		/// <summary>
		/// Fills an empty Root or RootPass with a default before the request, which also changes
		/// those properties for later calls.
		/// </summary>
		public void SetCgi()
		{
			if(this.Root == null || this.Root.Length == 0)
			{this.Root = "root";}
			if(this.RootPass == null || this.RootPass.Length == 0)
			{this.RootPass = "pass";}

			// Values are URL-encoded into the query; Enable is sent as "True" or "False".
			String paraStr = "http://"+this.Ip+":"+this.CamePort+"/SetFtp.cgi?"+"Enable="+this.EnableUpload+"&FtpServer="+Uri.EscapeDataString(this.FTPServer ?? "")+"&User="+Uri.EscapeDataString(this.UserName ?? "")+"&Pass="+Uri.EscapeDataString(this.Password ?? "")+"&Account="+Uri.EscapeDataString(this.Account ?? "")+"&UploadPath="+Uri.EscapeDataString(this.UploadPath ?? "");
			
			// For an UploadPath of "a b/c" the query carries "UploadPath=a%20b%2Fc", because
			// EscapeDataString also encodes "/"; null fields are sent empty. EnableMotionDetect
			// and Port are not sent, and the reply is not read.
			SharpCgi.GetString(this.Root,this.RootPass,paraStr,"GET",null);
		}
		#endregion



		/// <summary>
		/// Nested converter that orders the FTP properties by its SortOrder through
		/// PropertySorterBase.
		/// </summary>
		internal class FtpPropertySort: PropertySorterBase
		 
		{
			/// <summary>
			/// Names must match property names exactly; the order runs from the two switches
			/// through server, credentials and path to the account and the port.
			/// </summary>
			public	 FtpPropertySort()
			{ SortOrder = new string[]
				  {"EnableMotionDetect",
					  "EnableUpload",
					  "FTPServer",
					  "UserName",
					  "Password",
					  "UploadPath",
					  "Account",
					  "Port"};
			}

		
		}

	}//end of class
}//end of namespace
