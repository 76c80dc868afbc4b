/*
 * A StringConverter that gives a property grid a drop-down of the three EVideoMode names.
 */
using System.ComponentModel;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class VideoConvertor : StringConverter
    {
        public override bool
            GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True makes the grid show the list. Because GetStandardValuesExclusive is not
            // overridden, other text can still be typed.
            return true;
        }
        public override TypeConverter.StandardValuesCollection
            GetStandardValues(ITypeDescriptorContext context)
        {
            string[] videoModes = new string[]{
				EVideoMode.NTSC.ToString(),
				EVideoMode.PAL.ToString(), 
				EVideoMode.OTHERS.ToString()};
            return new TypeConverter.StandardValuesCollection(videoModes);
        }
    }
}
