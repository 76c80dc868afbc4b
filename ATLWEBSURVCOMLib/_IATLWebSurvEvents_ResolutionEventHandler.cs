/*
 * Managed signature for the Resolution event and its int argument.
 */
namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IATLWebSurvEvents_ResolutionEventHandler(int Resolution);
}
