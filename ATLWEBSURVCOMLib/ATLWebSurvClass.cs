/*
 * Exposes a COM component to managed code in two directions. ATLWebSurvClass is a COM-imported
 * class: its extern methods and properties have no managed bodies, and the runtime routes each one
 * to the COM object, tagged with a dispatch identifier. _IATLWebSurvEvents_SinkHelper implements
 * the event interface named in that class's ComSourceInterfaces attribute. Each of its methods
 * passes the call on to the delegate held in the matching field. Those delegate fields and
 * m_dwCookie are public, so any code holding a sink can attach, replace or clear handlers. Strings
 * cross the boundary as BSTRs, and flags and counts travel as plain 32-bit ints.
 */
namespace ATLWEBSURVCOMLib
{
    /// <summary>
    /// ClassInterfaceType.None stops interop from exposing an automatic class interface for this
    /// type, so COM sees it only through _IATLWebSurvEvents. The class is sealed and its
    /// constructor is internal, so only code in this assembly can create a sink.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IATLWebSurvEvents_SinkHelper : _IATLWebSurvEvents
    {
        /// <summary>
        /// There is one delegate field per event method. Each is set to null in the constructor and
        /// stays null until outside code assigns it. While a field is null, the matching event is
        /// dropped. Plain assignment replaces any earlier handler, while += combines handlers so
        /// that all of them run in order.
        /// </summary>
        public _IATLWebSurvEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _IATLWebSurvEvents_ReceiveImageEventHandler m_ReceiveImageDelegate;
        public _IATLWebSurvEvents_MotionTriggerEventHandler m_MotionTriggerDelegate;
        public _IATLWebSurvEvents_DBclickEventHandler m_DBclickDelegate;
        public _IATLWebSurvEvents_ResolutionEventHandler m_ResolutionDelegate;
        public _IATLWebSurvEvents_MotionDetectEventHandler m_MotionDetectDelegate;
        public _IATLWebSurvEvents_ConnectEventHandler m_ConnectDelegate;
        public _IATLWebSurvEvents_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// The constructor sets m_dwCookie to zero, and nothing in this class reads or changes it
        /// afterwards. Its value is whatever outside code stores there.
        /// </summary>
        public int m_dwCookie;

        // from interface _IATLWebSurvEvents
        public void OnError(int nError)
        {
            // Invoking a null delegate would throw NullReferenceException inside the call the COM
            // object made, so the null check makes an unsubscribed event a no-op. nError is passed
            // on unchanged, and the sink gives it no meaning of its own.
            if (m_OnErrorDelegate != null) m_OnErrorDelegate(nError);
        }
        /// <summary>
        /// This event takes no arguments, so a handler learns only that it happened. Any data that
        /// goes with it has to be read back through the component's own members.
        /// </summary>
        public void ReceiveImage()
        {
            if (m_ReceiveImageDelegate != null) m_ReceiveImageDelegate();
        }
        /// <summary>
        /// bTrigger arrives as a 32-bit int, not a bool. Handlers receive the raw value and must
        /// decide for themselves which values count as set.
        /// </summary>
        public void MotionTrigger(int bTrigger)
        {
            if (m_MotionTriggerDelegate != null) m_MotionTriggerDelegate(bTrigger);
        }
        /// <summary>
        /// DBclick carries no data. A handler attached to several sinks cannot tell from the call
        /// alone which sink fired.
        /// </summary>
        public void DBclick()
        {
            if (m_DBclickDelegate != null) m_DBclickDelegate();
        }
        /// <summary>
        /// The resolution value is forwarded exactly as received. The sink applies no range check,
        /// so handlers must cope with any int the component sends.
        /// </summary>
        public void Resolution(int resolution)
        {
            if (m_ResolutionDelegate != null) m_ResolutionDelegate(resolution);
        }
        /// <summary>
        /// This event method shares its name with the MotionDetect property of ATLWebSurvClass, but
        /// they are separate members on separate types. This one is called from the component's
        /// side, while the property is read or written through identifier 41.
        /// </summary>
        public void MotionDetect()
        {
            if (m_MotionDetectDelegate != null) m_MotionDetectDelegate();
        }
        /// <summary>
        /// Like bTrigger, bConnect is passed through as a raw int. The sink does not normalise it
        /// to 0 or 1.
        /// </summary>
        public void Connect(int bConnect)
        {
            if (m_ConnectDelegate != null) m_ConnectDelegate(bConnect);
        }
        /// <summary>
        /// Each relay method reads its delegate field at the moment of the call. A handler assigned
        /// after the sink was created therefore receives later events without the sink being set up
        /// again.
        /// </summary>
        public void Click()
        {
            if (m_ClickDelegate != null) m_ClickDelegate();
        }

        // default constructor
        internal _IATLWebSurvEvents_SinkHelper()
        {
            // These assignments match the default values the fields already have. The starting
            // state is cookie zero and no handlers, so every event is ignored until a delegate is
            // assigned.
            m_dwCookie = 0;
            m_OnErrorDelegate = null;
            m_ReceiveImageDelegate = null;
            m_MotionTriggerDelegate = null;
            m_DBclickDelegate = null;
            m_ResolutionDelegate = null;
            m_MotionDetectDelegate = null;
            m_ConnectDelegate = null;
            m_ClickDelegate = null;
        }
    }

    /// <summary>
    /// With ComImport and the Guid, constructing this class with new asks COM to create the
    /// component registered under that CLSID instead of allocating an ordinary managed object. If
    /// nothing is registered under it, construction throws a COMException. In ComSourceInterfaces,
    /// the string lists event interface names by full type name, separated by null characters and
    /// ending with a double null.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("B31D1F00-2A0D-4B9C-911B-6239E2ED2A2B"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None), global::System.Runtime.InteropServices.ComSourceInterfaces("ATLWEBSURVCOMLib._IATLWebSurvEvents\0\0")]
    public class ATLWebSurvClass : IATLWebSurv, ATLWebSurv, _IATLWebSurvEvents_Event
    {
        /// <summary>
        /// InternalCall on an extern member of a ComImport class means there is no managed body:
        /// the runtime forwards the call to the COM object. User and Password are each marshaled as
        /// a BSTR. DispId 12 names the member when it is reached by dispatch identifier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(12)]
        public virtual extern void put_User([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string User, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Password);

        /// <summary>
        /// [In] marks User as an input-only parameter. That is already the default direction for
        /// strings, so the attribute adds no extra behaviour. The name reaches the component as a
        /// BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(13)]
        public virtual extern void DelUser([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string User);

        /// <summary>
        /// The eight parameters are positional: six strings marshaled as BSTRs, then CheckFlag and
        /// Enable as 32-bit ints. All the strings share one type, so swapping two of them still
        /// compiles and only shows up at run time. Named arguments at call sites guard against
        /// that.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        public virtual extern void SetMail([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string MailServer, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Sender, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Receiver, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Subject, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string User, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Password, int CheckFlag, int Enable);

        /// <summary>
        /// Unlike SetMail, SetFtp takes its Enable flag first, ahead of the five strings. The two
        /// methods place their flag parameters at opposite ends, which matters when editing call
        /// sites.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(15)]
        public virtual extern void SetFtp([global::System.Runtime.InteropServices.In]  int Enable, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Server, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string User, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Password, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string Account, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string UploadPath);

        /// <summary>
        /// This call takes no arguments and returns nothing. A failure the component reports as an
        /// error HRESULT surfaces in managed code as an exception, not as a return value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(18)]
        public virtual extern void SetFactoryDefault();

        /// <summary>
        /// DisConnect takes no arguments and reaches the component under identifier 65. Like every
        /// identifier on this class, it must stay distinct from all the others, or late-bound calls
        /// would land on the wrong member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(65)]
        public virtual extern void DisConnect();

        /// <summary>
        /// The result is converted from a BSTR into a managed string. A null BSTR from the
        /// component comes back as null, so callers should check before using the text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(66)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMyself();

        /// <summary>
        /// The pan, tilt and zoom commands from here through SetPTZ_ZoomIn take no arguments and
        /// use identifiers 76 to 85 in order. No call carries an amount or a speed, so how far each
        /// move goes is decided by the component, not by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(76)]
        public virtual extern void SetPTZ_Panleft();

        /// <summary>
        /// SetPTZ_PanRight (77) is the counterpart of SetPTZ_Panleft (76). The two names differ in
        /// capitalisation, and callers must use them exactly as declared because C# member names
        /// are case-sensitive.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(77)]
        public virtual extern void SetPTZ_PanRight();

        /// <summary>
        /// TiltDown (78) and TiltUp (79) are separate methods rather than one method with a
        /// direction argument. Reversing a tilt therefore means calling the other method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(78)]
        public virtual extern void SetPTZ_TiltDown();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(79)]
        public virtual extern void SetPTZ_TiltUp();

        /// <summary>
        /// The four diagonal commands, this one and the three after it, are separate methods with
        /// identifiers 80 to 83. They are distinct from the single-axis pan and tilt methods above,
        /// so a diagonal is one call, not two.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(80)]
        public virtual extern void SetPTZ_LeftUp();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(81)]
        public virtual extern void SetPTZ_RightUp();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(82)]
        public virtual extern void SetPTZ_LeftDown();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(83)]
        public virtual extern void SetPTZ_RightDown();

        /// <summary>
        /// ZoomOut is 84 and ZoomIn is 85. Like the pan and tilt commands, they return nothing, so
        /// the caller learns of a failure only through an exception raised from an error HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(84)]
        public virtual extern void SetPTZ_ZoomOut();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(85)]
        public virtual extern void SetPTZ_ZoomIn();

        /// <summary>
        /// SetPTZ_AutoPan (87) and SetPTZ_AutoPanStop (88) are separate start and stop calls.
        /// Stopping automatic panning requires the second call, not a repeat of the first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(87)]
        public virtual extern void SetPTZ_AutoPan();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(88)]
        public virtual extern void SetPTZ_AutoPanStop();

        /// <summary>
        /// GetMSGInfo returns void and has no ref or out parameters. Whatever it obtains is not
        /// handed back through this call and has to be read from other members or events.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(90)]
        public virtual extern void GetMSGInfo();

        /// <summary>
        /// szTimeZone travels as a BSTR and bDayLight as an int. GetTimeZone hands back a string
        /// and an int in the same order through ref parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(106)]
        public virtual extern void SetTimeZone([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]  string szTimeZone, int bDayLight);

        /// <summary>
        /// Both parameters are ref, so the caller must pass initialized variables, for example
        /// string tz = null; int dl = 0; GetTimeZone(ref tz, ref dl). The string goes out as a
        /// BSTR, and whatever BSTR the component leaves is converted back and written into tz.
        /// pbDayLight is passed by address, and its result lands in dl.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(107)]
        public virtual extern void GetTimeZone([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pszTimeZone, ref  int pbDayLight);

        /// <summary>
        /// The seven ints are positional: COM, COMMode, BaudRate, Parity, DataBits, StopBits,
        /// FlowCtl. They all share one type, so a transposed pair compiles without warning, and the
        /// values reach the component with no managed-side range check. GetCOMSetting reads the
        /// settings back as a single string, not as seven ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(108)]
        public virtual extern void SetComSetting(int COM, int COMMode, int BaudRate, int Parity, int DataBits, int StopBits, int FlowCtl);

        /// <summary>
        /// image is marshaled as a VARIANT. After the call it holds whatever managed object that
        /// variant converted to, so callers must check its runtime type before casting. size
        /// returns alongside it through its reference. Both must be initialized before the call,
        /// for example int size = 0; object image = null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(115)]
        public virtual extern void GetCurrentImage(ref  int size, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref  object image);

        /// <summary>
        /// The whole user list comes back in one BSTR rather than a collection. The layout of that
        /// text is decided by the component, and the caller has to split it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(122)]
        public virtual extern void GetAllUser([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pszAllUser);

        /// <summary>
        /// GetFtp, GetMail, GetLog and GetCOMSetting share one shape: a single ref string that the
        /// component fills in. SetFtp and SetMail take separate parameters, so reading their
        /// settings back means interpreting the returned text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(123)]
        public virtual extern void GetFtp([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pVal);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(124)]
        public virtual extern void GetMail([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pVal);

        /// <summary>
        /// pVal is ref, so a value already in the caller's variable is sent to the component too.
        /// The variable is overwritten with the returned BSTR once the call completes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(125)]
        public virtual extern void GetLog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pVal);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(126)]
        public virtual extern void GetCOMSetting([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref  string pVal);

        // Properties, forwarded by AxATLWebSurv under the same DispIds.
        [global::System.Runtime.InteropServices.DispId(2)]
        public virtual extern int Rotate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Each property below has InternalCall accessors, so reading it and assigning it both
        /// become calls into the component under the same identifier, 37 for Sharpness. No value is
        /// stored in managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(37)]
        public virtual extern int Sharpness { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(38)]
        public virtual extern int Saturation { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Sharpness, Saturation, Contrast, Hue and Brightness are plain ints with no declared
        /// range. Any limits are enforced by the component, not by this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(39)]
        public virtual extern int Contrast { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(40)]
        public virtual extern int Hue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// This int property is distinct from the MotionDetect event method on the sink helper.
        /// Reading or writing it calls into the component, while the event method is called from
        /// the component's side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(41)]
        public virtual extern int MotionDetect { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(42)]
        public virtual extern int Brightness { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UserCheck is an int, not a bool. Whatever value is assigned passes to the component
        /// unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(43)]
        public virtual extern int UserCheck { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Url is marshaled as a BSTR in both directions. Assigning it hands the string to the
        /// component's setter and does nothing else on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(46)]
        public virtual extern string Url { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Version has only a getter, so assigning to it does not compile. Each read calls into the
        /// component again, because no value is cached here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(52)]
        public virtual extern string Version { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// AviFrame, AviPath, AviPrefix, JpgNumInAvi and Avi use consecutive identifiers 54 to 58.
        /// Values pass straight through: this class does not check that a path exists or that a
        /// count is positive.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(54)]
        public virtual extern int AviFrame { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(55)]
        public virtual extern string AviPath { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(56)]
        public virtual extern string AviPrefix { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(57)]
        public virtual extern int JpgNumInAvi { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(58)]
        public virtual extern int Avi { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(62)]
        public virtual extern int Quality { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// This Resolution property (63) and the sink's Resolution(int) event method are separate
        /// members on separate types. Reading the property calls into the component, while the
        /// event method is called by it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(63)]
        public virtual extern int Resolution { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// CamWidth (67) and CamHeight (68) are set separately. No member here updates both at
        /// once, so changing the size takes two assignments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(67)]
        public virtual extern int CamWidth { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(68)]
        public virtual extern int CamHeight { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(69)]
        public virtual extern int Resizable { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// DownloadPath, DownloadPrefix, DownloadNum and Download use identifiers 70 to 73. Like
        /// the AVI group, each value passes to the component without checks on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(70)]
        public virtual extern string DownloadPath { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(71)]
        public virtual extern string DownloadPrefix { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(72)]
        public virtual extern int DownloadNum { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(73)]
        public virtual extern int Download { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// PTZ_SPEED and PTZ_MODEL are plain ints. The PTZ movement methods take no arguments, so
        /// any per-move setting has to come from state like this held in the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(74)]
        public virtual extern int PTZ_SPEED { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(75)]
        public virtual extern int PTZ_MODEL { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// MSGServer, MSGPort and MSGString use identifiers 92 to 94. MSGPort is an int, so the
        /// managed side accepts any value and leaves checking to the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(92)]
        public virtual extern string MSGServer { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(93)]
        public virtual extern int MSGPort { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(94)]
        public virtual extern string MSGString { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ChannelNum, EnableMenu and DisplayDateTime are ints, not bools. Whatever value is
        /// written reaches the component as given.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(98)]
        public virtual extern int ChannelNum { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(99)]
        public virtual extern int EnableMenu { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(100)]
        public virtual extern int DisplayDateTime { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UserAccount has a setter but no getter, so it can be assigned but never read back
        /// through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(101)]
        public virtual extern string UserAccount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UserPassword is write-only in the same way. It has no getter, so its value cannot be
        /// read back through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(102)]
        public virtual extern string UserPassword { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(103)]
        public virtual extern string DeviceName { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(104)]
        public virtual extern int DisplayFrameRate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// FrameRate is the only short among these properties and has no setter. Its 16-bit value
        /// widens to int without loss, while DisplayFrameRate just above is a separate read-write
        /// int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(105)]
        public virtual extern short FrameRate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [global::System.Runtime.InteropServices.DispId(112)]
        public virtual extern int RecordOnce { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(113)]
        public virtual extern int VideoMode { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ReconnectTimes and ReconnectTimeOut are plain ints whose units are not stated here.
        /// Nothing on the managed side converts them to a TimeSpan.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(114)]
        public virtual extern int ReconnectTimes { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(117)]
        public virtual extern int ReconnectTimeOut { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// CameraName (118) and DeviceName (103) are separate string properties with their own
        /// identifiers. Setting one does not assign the other through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(118)]
        public virtual extern string CameraName { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [global::System.Runtime.InteropServices.DispId(119)]
        public virtual extern int BandwidthByConnection { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IPAddress and HttpPort are read-only. They return whatever the component reports and
        /// cannot be set through this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(120)]
        public virtual extern string IPAddress { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        [global::System.Runtime.InteropServices.DispId(121)]
        public virtual extern int HttpPort { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IsShowImage is an int property read and written through identifier 127. As with the
        /// other flag-like ints, the value passes through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(127)]
        public virtual extern int IsShowImage { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// MotionDetectSensitivity (128) is separate from the MotionDetect property (41). Each is
        /// read and written on its own.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(128)]
        public virtual extern int MotionDetectSensitivity { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// DisplayCameraName is the last property and uses identifier 129. Its value is an int
        /// passed to the component as given.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(129)]
        public virtual extern int DisplayCameraName { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }
}
