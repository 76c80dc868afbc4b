/*
 * Holds one user's row values for editing in a property grid. Attributes on each property decide
 * whether it is shown, whether it is read-only, and its category and description, and the nested
 * UserPropertySort fixes the display order. The const fields name the UserInfo table and its
 * columns. LastLoginUserName and LastLoginTime are not columns: Login fills them from the previous
 * session, and they are hidden from the grid.
 */
using System;
using System.ComponentModel;

using Galdafen.CameraManager.Controls.Common;

namespace Galdafen.CameraManager.Controls.User
{
	[DefaultProperty("Name")]
	[TypeConverter(typeof(UserPropertySort))]
	public class AdoUserEntity : CustomControls.ApplicationBlocks.DynamicTypeDescriptor
	{
		#region Table/Field definition
		/// <summary>
		/// These constants give the table and column names that the SQL in AdoUser refers to.
		/// </summary>
		public const string TableName = "UserInfo";
		public const string IDField = "ID";
		public const string NameField = "UserName";
		public const string PassWordField = "Password";
		public const string PrivilegeField = "Privilege";
		public const string OldLoginTimeField = "OldLoginTime";

		#region during attribute declare
		private int _ID;
		private string _Name;
		private EPrivilegeMode _Privilege;
		private DateTime _OldLoginTime;
		private string _LastLoginUserName;
		private DateTime _LastLoginTime;
		/// <summary>
		/// The wrapper is created with the entity, so AdoUser can assign Password.Password on a new
		/// entity without creating the wrapper first; assigning null through the setter removes it.
		/// </summary>
		private PasswordWrapper _P = new PasswordWrapper();

		#region hid properties
		[Browsable(false)]
		public string LastLoginUserName
		{
			get {return _LastLoginUserName;}
			set {_LastLoginUserName = value;}
		}

		[Browsable(false)]
		public DateTime LastLoginTime
		{
			get {return _LastLoginTime;}
			set {_LastLoginTime = value;}
		}
		#endregion
		#endregion
		#endregion
		#region inherited methods and properties

		#region during attribute readonly/browsable defind
		/// <summary>
		/// ID is hidden and read-only in the grid, yet code can still set it, as AdoUser does when
		/// mapping rows.
		/// </summary>
		[Description("This is ID")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[Category("BasisParameter")]
		public int ID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		[Description("This is Name")]
		[Category("BasisParameter")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Name
		{
			get {return _Name;}
			set {_Name = value;}
		}
		[Description("This is User Privilege")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
		public EPrivilegeMode Privilege
		{
			get {return _Privilege;}
			set {_Privilege = value;}
		}
		/// <summary>
		/// Read-only in the grid, but Login and Update write this value.
		/// </summary>
		[Description("User last login time!")]
		[ReadOnly(true)]
		public DateTime OldLoginTime
		{
			get {return _OldLoginTime;}
			set {_OldLoginTime = value;}
		}
		/// <summary>
		/// PasswordConverter is registered as the UI editor used for this property.
		/// </summary>
		[Category("BasisParameter")]
		[Editor(typeof(PasswordConverter), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("This is Password")]
		[DefaultValue("")]
		public PasswordWrapper Password
		{
			get {return _P;}
			set {_P = value;}
		}
		#endregion

		#endregion
		#region internal class
		internal class UserPropertySort : PropertySorterBase
		{
			public UserPropertySort() : base()
			{
				// The entries are property names: "Name" is written out because NameField holds
				// the column name UserName, while the other three constants match their property
				// names.
				SortOrder = new string[]{
											"Name",
											AdoUserEntity.PassWordField,
											AdoUserEntity.PrivilegeField,
                                            AdoUserEntity.OldLoginTimeField
										};
			}
			
		}
		#endregion
	}

}
