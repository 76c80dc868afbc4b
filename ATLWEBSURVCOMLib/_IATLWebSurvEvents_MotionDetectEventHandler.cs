/*
 * Managed signature for the MotionDetect event, which carries no arguments.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_MotionDetectEventHandler();
}
