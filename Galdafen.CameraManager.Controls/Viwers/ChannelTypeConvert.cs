using System.Windows.Forms;
using System.ComponentModel;

namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// Shown in the designer as a drop-down of the four grid sizes.
	/// </summary>
	public class ChannelTypeConvert : EnumConverter
	{
		
		public ChannelTypeConvert() : base(typeof(ChannelType))
		{
		}
		//  Override the GetStandardValues method to return a list of the objects
		//  supported by this type.
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Only these four names are offered, matching the sizes Ctl4Channel lays out.
			ChannelType[] allChannel = new ChannelType[]{ChannelType.FOUR,ChannelType.NINE,ChannelType.THIRTEEN,ChannelType.SIXTEEN} ;		
			return new TypeConverter.StandardValuesCollection(allChannel);
		}
		//  Override the GetPropertiesSupported method so the form will 
		//  call the GetProperties method to display the properties
		//  of the extended type.
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
