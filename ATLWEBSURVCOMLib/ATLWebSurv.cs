namespace ATLWEBSURVCOMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the control's methods and properties together with its events.
    /// </summary>
    [ComImport, Guid("53481A7E-CA04-4BE7-84CD-8A004149987B"), CoClass(typeof(ATLWebSurvClass))]
    public interface ATLWebSurv : IATLWebSurv, _IATLWebSurvEvents_Event
    {
    }

    /// <summary>
    /// Managed view of the control's event source; _IATLWebSurvEvents_EventProvider adapts it to
    /// the connection point.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IATLWebSurvEvents), typeof(_IATLWebSurvEvents_EventProvider))]
    public interface _IATLWebSurvEvents_Event
    {
    }
}
