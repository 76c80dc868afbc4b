/*
 * Makes an object expandable in a property grid and returns its properties reordered by the names
 * in SortOrder, which each subclass sets in its constructor, as FtpPropertySort does.
 */
namespace Galdafen.CameraManager.Controls.Common
{
	using System;
	using System.ComponentModel;

	public abstract  class PropertySorterBase : ExpandableObjectConverter
	{
		protected string[] SortOrder=null;
		public PropertySorterBase()
		{
			

		}//end of constructor
		#region Overided TypeConverter    methods

		public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value, Attribute[] attributes) 
		{
			PropertyDescriptorCollection Default = TypeDescriptor.GetProperties(value,attributes);
			return Default.Sort(SortOrder);
		}


		#endregion

	}//end of class
}//end of namespace
