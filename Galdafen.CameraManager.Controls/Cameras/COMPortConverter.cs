/*
 * Supplies a fixed drop-down for the COMPort property in a property grid, offering only "COM1" as
 * a standard value while other text can still be typed.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System.ComponentModel;

	/// <summary>
	/// Offers the list of selectable serial ports.
	/// </summary>
	public class COMPortConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}


		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			return new StandardValuesCollection(new string[]{"COM1"});
		}
	}
}
