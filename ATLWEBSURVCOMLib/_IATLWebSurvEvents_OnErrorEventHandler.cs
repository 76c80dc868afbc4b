/*
 * Managed signature for OnError, handing the raw int code to handlers.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_OnErrorEventHandler(int nError);
}
