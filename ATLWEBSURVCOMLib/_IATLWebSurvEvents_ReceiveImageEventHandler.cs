/*
 * Managed signature for the argument-less ReceiveImage event, hidden from COM.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_ReceiveImageEventHandler();
}
