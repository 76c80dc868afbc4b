/*
 * Holds one camera's settings as plain get/set properties on a DynamicTypeDescriptor, so that a
 * property grid can show them. The attributes on each property decide how the grid shows it: its
 * category, whether it is read-only, and whether it is hidden. The string constants name the
 * Camera table and its columns, and SQL built elsewhere uses them in place of literal names.
 * CameraPropertySort extends PropertySorterBase with an empty SortOrder.
 */
using System;
using CustomControls.ApplicationBlocks;
using System.ComponentModel;
namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Camera entity
	/// </summary>
	public class CameraEntity : DynamicTypeDescriptor
	{
		private string _DeviceName;
		private string _Name;
		private string _IP;
		private int _Port;
		private string _Remark;
		private string _Mac;
		private string _Model;
		private int _ChannelNo;
		/// <summary>
		/// Starts false, which matches the false DefaultValue on HasPtzControl below.
		/// </summary>
		private bool _MultiChannelDevice=false;
		private string _Ver;
		private int _Id;
		private string _RootPass;
		private bool _HasPtzControl=false;
        private string _SnapshotDir;

		/// <summary>
		/// The column names do not always match the property names. For example, Name is stored in
		/// "CameraName", ChannelNo in "ChannelNum", and Model in "DeviceModel".
		/// </summary>
		public const string TableName="Camera";
		public const string IdField="ID";
		public const string DeviceNameField="DeviceName";		
		public const string NameField="CameraName";		
		public const string IPField="Ip";
		public const string MacField="Mac";
		public const string PortField="Port";
		public const string RemarkField="Remark";
		public const string ChannelNoField="ChannelNum";
		public const string ModelField="DeviceModel";
		public const string VersionField="Version";
		public const string MultiPortField="MultiPort";	
		public const string RootPassField="ROOTPWD";
		public const string PtzControlField="PtzControl";
        public const string SnapshotDirField = "SnapshotDir";
		
        public const string IsAlertField = "IsAlert";
		/// <summary>
		/// Constructor
		/// </summary>
		public CameraEntity()
		{
		}
        /// <summary>
        /// Snapshot Directory 
        /// </summary>
        [DefaultValue(@"C:\")]
        public string SnapshotDir
        {
            // DefaultValue only tells the property grid which value counts as the default and may
            // be reset to. The field itself stays null until something assigns it.
            set { _SnapshotDir = value; }
            get { return _SnapshotDir; }
        }
        
		/// <summary>
		/// Browsable(false) keeps the database id out of the property grid, while code can still
		/// read and set it.
		/// </summary>
		[Browsable(false)]
		/// <summary>
		/// Device ID in the database.
		/// </summary>
		public int Id
		{
			set{_Id=value;}
			get{return _Id;}
		}

		[CategoryAttribute("BasisParameter"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is Device Model.")]
		public string Model
		{
			set{_Model=value;}
			get{return _Model;}
		}

		[CategoryAttribute("BasisParameter"),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is Mac ,this is ID for one Device.")]
		public string Mac
		{
			set{_Mac=value;}
			get{return _Mac;}
		}

		/// <summary>
		/// ReadOnly(true) lets the grid show DeviceName but not edit it. Code can still assign it
		/// through the setter.
		/// </summary>
		[CategoryAttribute("BasisParameter"),ReadOnlyAttribute(true),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is DeviceName, MultiChannel Device ,the came has the same DeviceName")]
		public string DeviceName
		{
			set{_DeviceName=value;}
			get{return _DeviceName;}
		}

		[CategoryAttribute("BasisParameter"),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is Name")]
		public string Name
		{
			set{_Name=value;}
			get{return _Name;}
		}

		[CategoryAttribute("BasisParameter"),ReadOnlyAttribute(true),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is IP")]
		public string IP
		{
			set{_IP=value;}
			get{return _IP;}
		}

		[CategoryAttribute("BasisParameter"),ReadOnlyAttribute(true),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is Port")]
		public int Port
		{
			set{_Port=value;}
			get{return _Port;}
		}
		
		/// <summary>
		/// Has no attributes, so the grid lists Remark as editable under its default category.
		/// </summary>
		public string Remark
		{
			set{_Remark=value;}
			get{return _Remark;}
		}
				
		/// <summary>
		/// Read-only in the grid, like IP and Port.
		/// </summary>
		[CategoryAttribute("BasisParameter"),ReadOnlyAttribute(true),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is Port")]
		public int ChannelNo
		{
			set{_ChannelNo=value;}
			get{return _ChannelNo;}
		}
		
		[CategoryAttribute("BasisParameter"),BrowsableAttribute(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("This is MultiChannelDevice")]
		public bool MultiChannelDevice
		{
			set{_MultiChannelDevice=value;}
			get{return _MultiChannelDevice;}
		}
						
		public string Ver
		{
			set{_Ver=value;}
			get{return _Ver;}
		}				
		/// <summary>
		/// Hidden from the property grid.
		/// </summary>
		[Browsable(false)]
		public string RootPass
		{
			set{_RootPass=value;}
			get{return _RootPass;}
		}
		
		[DefaultValue(false)]
		public bool HasPtzControl
		{
			set{_HasPtzControl=value;}
			get{return _HasPtzControl;}
		}		
	}
    /// <summary>
    /// Property grid sort .
    /// </summary>
    class CameraPropertySort : Common.PropertySorterBase
    {
        public CameraPropertySort()
        {
            // An empty SortOrder gives PropertySorterBase no names to order by.
            SortOrder = new string[] { };
        }
    }
}
