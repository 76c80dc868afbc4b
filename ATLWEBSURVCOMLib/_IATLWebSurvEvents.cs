/*
 * Declares the source interface the COM object raises events through. Each of its eight events has
 * a delegate type in the neighbouring files with the same parameter list.
 */
namespace ATLWEBSURVCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only source interface. Events are matched by DispId alone, so the
    /// IDs, not the order, must match the control.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("A34BA153-F669-4997-8C21-787A8B13F7BB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IATLWebSurvEvents
    {
        /// <summary>
        /// Event IDs here are 1, 2, 8, 10, 0x13 (19), 0x16 (22), 0x1a (26) and 0x1b (27). They are
        /// numbered apart from IATLWebSurv, so this Connect event and the Rotate property can both
        /// use 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Click();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect(int bConnect);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void MotionDetect();
        /// <summary>
        /// Not the Resolution property of IATLWebSurv (DispId 63); this event carries its value as
        /// an int argument.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Resolution(int Resolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void DBclick();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MotionTrigger(int bTrigger);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void ReceiveImage();
        /// <summary>
        /// nError arrives as a raw int; this declaration gives its values no meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void OnError(int nError);
    }
}
