/*
 * Managed signature for Connect, passing its int argument through unchanged.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_ConnectEventHandler(int bConnect);
}
