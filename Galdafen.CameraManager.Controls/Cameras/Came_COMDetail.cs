/*
 * Holds the serial-port settings of one camera and moves them to and from the camera's CGI
 * interface over HTTP GET. FromCGI reads GetCOM.cgi as key=value lines and passes each value
 * through the property setters, so their parsing and range checks also apply to data from the
 * camera. SetCGI builds a SetCOM.cgi query from the mode, baud rate, parity, data bits and stop
 * bits. Two values are kept in a stored form: the port without its "COM" prefix and the baud rate
 * with a "bps" suffix, and each side adds or strips these. The string settings stay null until
 * set, and SetCGI dereferences BaudRate, so FromCGI or the setters must run first.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System;
	using Galdafen.SharpPlayerLia;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;
	using System.Drawing.Design;
	using System.Text;

	public class Came_COMDetail
	{

		#region fields
		private int _CameId;//摄像头的ID
		private string _Mac;//一个摄像头可以有四个通道
		private int _ChannelNo;

		/// <summary>
		/// Stored without the "COM" prefix; the COMPort getter adds it back, so a stored "1" reads
		/// as "COM1" and an unset port reads as "COM".
		/// </summary>
		private string _COMPort;
		private EComPortMode _COMPortMode;

		private string _BaudRate;				/*bps*/
		private EParity _Parity;
		private string _DataBits;
		private string _StopBits;
		private string _COMFlowCtrl;
		#endregion

		#region functions
		#endregion


		#region 属性
		[CategoryAttribute("SerialPortSettings")]
		[BrowsableAttribute(false)]
		public int CameId
		{
			get
			{return _CameId;}
			set
			{_CameId = value;}
		}

		[CategoryAttribute("SerialPortSettings")]
		[BrowsableAttribute(false),ReadOnly(true)]
		public string Mac
		{
			get
			 {return _Mac;}
			set
			 {_Mac = value;}
		}

		[CategoryAttribute("SerialPortSettings")]
		[BrowsableAttribute(false),ReadOnly(true)]
		private int ChannelNo
		{
			get
			 {return _ChannelNo;}
			set
			 {_ChannelNo = value;}

		}


		[CategoryAttribute("SerialPortSettings"),Browsable(true),TypeConverter(typeof(COMPortConverter))]
		public string COMPort
		{
			get {return "COM" + _COMPort;}
			set 
			{
				// Only a value that starts with "COM" is stripped, so a bare number such as "1" or
				// "10" from GetCOM.cgi is stored as it is; null throws.
				if(value.StartsWith("COM"))
				{value = value.Substring(3);}
				_COMPort = value;
			}
		}


		[CategoryAttribute("SerialPortSettings"),Browsable(true)]
			
		public EComPortMode COMPortMode
		{
			get {return _COMPortMode;}
			set {_COMPortMode = value;}
		}

		[CategoryAttribute("SerialPortSettings"),Browsable(true),TypeConverter(typeof(EBautRateConverter))]
			
		public string BaudRate
		{
			get {return _BaudRate;}
			set {_BaudRate = value;}
		}

		[CategoryAttribute("SerialPortSettings"),Browsable(true)]
		public EParity Parity
		{
			get {return _Parity;}
			set {_Parity = value;}
		}

		[CategoryAttribute("SerialPortSettings"),Browsable(true)]
		public string DataBits
		{
			get {return _DataBits;}
			set 
			{
				// int.Parse throws for null or non-numeric text before the range check, so only
				// text that parses to 5, 6, 7 or 8 is stored, kept exactly as given.
				int dataBits=int.Parse(value);
				if(dataBits!=5&&dataBits!=6&&dataBits!=7&&dataBits!=8)
				{throw new Exception("DataBits must be 5 , 6 , 7 , or 8!");}
				_DataBits = value;
			
			}
		}

		[CategoryAttribute("SerialPortSettings"),Browsable(true)]
		public string StopBits
		{
			get {return _StopBits;}
			set 
			{
				// Only a parse failure (a SystemException) is reported as "must be integer"; the
				// range exception thrown inside the try passes through, so "3" is reported as
				// "must be 1 , or 2".
				try
				{
					int stopBits=int.Parse(value);
					if(stopBits!=1&&stopBits!=2)
					{throw new Exception("StopBits must be 1 , or 2!");}
				}
				catch(SystemException)
				{throw new Exception("StopBits must be integer!");}
				_StopBits = value;
			
			}
		}

		[CategoryAttribute("SerialPortSettings"),Browsable(true)]
		public string COMFlowCtrl
		{
			get {return _COMFlowCtrl;}
			set 
			{
				// The parsed number is discarded; the call only rejects text that is not an
				// integer, by throwing before anything is stored.
				int.Parse(value);
				_COMFlowCtrl = value;}
		}
		#endregion

		#region 函数

		public void SetCGI(string url,string root,string pass)
		{
			// The "/" is always appended, unlike in FromCGI, so url is expected without a trailing
			// slash.
			url += "/";
			url += "SetCOM.cgi";
			url += "?";
			// A mode other than RS232 or RS485 adds no ComMode pair, so the query then begins with
			// "&BaudRate=".
			if(COMPortMode==EComPortMode.RS232)
			{url+= "ComMode=232";}
			else if(COMPortMode==EComPortMode.RS485)
			{url+= "ComMode=485";}
			// After FromCGI, BaudRate holds a value such as "9600bps", so the suffix is removed to
			// send "9600"; a bare "9600" picked from the list passes through unchanged.
			url += "&BaudRate=" + this.BaudRate.Replace("bps","");
			// Parity goes out as the integer value of its enum, the same number FromCGI casts
			// back.
			url += "&Parity=" + ((int)this.Parity).ToString();
			url += "&DataBits=" + this.DataBits;
			url += "&StopBits=" + this.StopBits;
			// The reply is not examined, and COMPort and COMFlowCtrl, though read by FromCGI, are
			// not sent.
			SharpCgi.GetString(root,pass,url,"GET",null);
		}




		public void FromCGI(string url,string root,string pass)
		{
			// Adds a slash only when one is missing, so a base with or without a trailing slash
			// gives the same GetCOM.cgi URL.
			if (url.LastIndexOf("/")!=url.Length-1)   url+="/";
			byte[] responseBytes=SharpCgi.GetBytes(root,pass,url+"GetCOM.cgi","GET",null);
			if (responseBytes!=null)
			{
				// Decoded with the system's default ANSI code page.
				string res = Encoding.Default.GetString(responseBytes);
				// Splitting on '\n' alone leaves any '\r' at line ends; Trim on keys and values
				// removes it.
				string[] contents = res.Split("\n".ToCharArray());
				foreach(string content in contents)
				{
					// A line without "=" has only paras[0]; the default case skips it unless its
					// key matches a case, where reading paras[1] throws IndexOutOfRangeException.
					// Text after a second "=" is dropped.
					string[] paras = content.Split("=".ToCharArray());
					switch(paras[0].Trim())
					{
						case "COM":
							// Goes through the COMPort setter, so "COM2" and "2" both store "2".
							this.COMPort = paras[1].Trim();
							break;
							
                        case "Mode":
							// Any value other than "232" or "485" leaves the mode unchanged.
							if(paras[1].Trim()=="232")
							{this.COMPortMode = EComPortMode.RS232;}
							else if(paras[1].Trim()=="485")
							{this.COMPortMode = EComPortMode.RS485;}
							break;
						case "BaudRate":
							// Appends "bps", so the value reads as "9600bps"; SetCGI strips the
							// suffix again.
							this.BaudRate = paras[1].Trim() +"bps";
							break;
						case "Parity":
							// int.Parse throws on non-numeric text; a number with no matching
							// EParity member is still cast and stored.
							this.Parity = (EParity)int.Parse(paras[1].Trim());
							break;
						case "DataBits":
							// The DataBits and StopBits setters throw on bad values, which ends
							// the loop; settings from earlier lines stay applied and later lines
							// are not read.
							this.DataBits = paras[1].Trim();
							break;
						case "StopBits":
							this.StopBits = paras[1].Trim();
							break;
						case "FlowCtl":
							this.COMFlowCtrl= paras[1].Trim();
							break;
						default:
							break;
					}//swith
				}//foreach
			}//if!=null
		}

		#endregion
	}//end of class

}//end of namespace
