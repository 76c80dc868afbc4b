/*
 * Managed signature for MotionTrigger, receiving its int argument as sent.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_MotionTriggerEventHandler(int bTrigger);
}
