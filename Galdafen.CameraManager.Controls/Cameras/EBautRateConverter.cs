/*
 * Offers the standard serial baud rates from 300 to 115200 as a drop-down list for the BaudRate
 * property in a property grid.
 */
namespace Galdafen.CameraManager.Controls.Cameras
{
	using System;
	using System.ComponentModel;
	/// <summary>
	/// Bautrate 的列表，没有验数码转换功能
	/// </summary>
	public class EBautRateConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			// These values carry no "bps" suffix, unlike the ones FromCGI stores; SetCGI strips
			// "bps", so both forms send the bare number.
			return new StandardValuesCollection(new String[]{300.ToString(),600.ToString(),
					1200.ToString(),2400.ToString(),4800.ToString(),9600.ToString(),
					19200.ToString(),38400.ToString(),57600.ToString(),115200.ToString()});
		}
	}
}
