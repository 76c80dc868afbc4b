/*
 * Declares the managed view of a COM dual interface so .NET code can drive an existing COM object.
 * Each member is a body-less stub that the runtime routes to that object, with strings marshaled
 * as BSTRs and integers as 32-bit values. Methods pass settings in as positional arguments and
 * read results back through ref parameters. Properties expose single values through get and set
 * accessors. Methods and properties share one DispId numbering space, which late-bound IDispatch
 * callers use to find each member. No member uses PreserveSig, so a failing HRESULT from the COM
 * side surfaces as a managed exception, not a return code.
 */
namespace ATLWEBSURVCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means the runtime supplies no implementation of its own. When a COM
    /// object is cast to this interface, the runtime queries it for the interface with this IID.
    /// FDual together with FDispatchable records that the COM side offers both direct vtable calls
    /// and IDispatch calls, so the IID and every DispId here must match the registered type
    /// library.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("53481A7E-CA04-4BE7-84CD-8A004149987B")]
    public interface IATLWebSurv
    {
        /// <summary>
        /// Despite its prefix this is an ordinary two-argument method, not a property setter. Each
        /// managed string is copied into a BSTR allocated for the call, and the marshaler frees it
        /// afterwards.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void put_User([MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// [In] makes the input-only direction explicit; nothing is copied back into the caller's
        /// string after the call.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DelUser([In, MarshalAs(UnmanagedType.BStr)] string User);
        /// <summary>
        /// All eight arguments are positional, and no names are checked at the COM boundary.
        /// Swapping two strings therefore still compiles but sends the wrong values. CheckFlag and
        /// Enable are raw ints with no bool conversion, so callers pass the integer values the
        /// control expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void SetMail([In, MarshalAs(UnmanagedType.BStr)] string MailServer, [MarshalAs(UnmanagedType.BStr)] string Sender, [MarshalAs(UnmanagedType.BStr)] string Receiver, [MarshalAs(UnmanagedType.BStr)] string Subject, [MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password, int CheckFlag, int Enable);
        /// <summary>
        /// Enable is the first argument here but the last in SetMail, an easy place to misplace it
        /// when editing code that calls both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SetFtp([In] int Enable, [MarshalAs(UnmanagedType.BStr)] string Server, [MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string Account, [MarshalAs(UnmanagedType.BStr)] string UploadPath);
        /// <summary>
        /// 0x12 is DispId 18; these attributes mix hex and decimal forms, so compare IDs by value,
        /// not by how they are written.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFactoryDefault();
        /// <summary>
        /// DispId 0x41 (65) falls between the property IDs of Resolution (63) and CamWidth (67). A
        /// new member's ID must therefore be checked against both methods and properties.
        /// </summary>
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisConnect();
        /// <summary>
        /// The returned BSTR is converted to a managed string and released by the marshaler, so the
        /// caller holds only the managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMyself();
        /// <summary>
        /// The move commands run from 0x4c to 0x55 (76 to 85), then 0x57 and 0x58 (87, 88); no
        /// member here uses 86. None of them takes a speed or model argument. The interface exposes
        /// those values only as the PTZ_SPEED and PTZ_MODEL properties at 74 and 75, just before
        /// this block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        void SetPTZ_Panleft();
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_PanRight();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        void SetPTZ_TiltDown();
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_TiltUp();
        /// <summary>
        /// DispId(80) is written in decimal but equals 0x50, continuing the hex run from 0x4f to
        /// 0x51.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_LeftUp();
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_RightUp();
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_LeftDown();
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_RightDown();
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_ZoomOut();
        [DispId(0x55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_ZoomIn();
        /// <summary>
        /// AutoPan (87) and AutoPanStop (88) are separate calls; the interface offers no single
        /// toggle for the two.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_AutoPan();
        [DispId(0x58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_AutoPanStop();
        /// <summary>
        /// Takes no arguments and returns nothing, so this call by itself hands no data back to the
        /// caller.
        /// </summary>
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetMSGInfo();
        /// <summary>
        /// bDayLight is an int, not a bool, so no true/false translation is applied on the way to
        /// COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        void SetTimeZone([MarshalAs(UnmanagedType.BStr)] string szTimeZone, int bDayLight);
        /// <summary>
        /// Both parameters are in/out. C# requires the caller to assign both variables before the
        /// call, and the marshaler writes the control's values back into them when it returns.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTimeZone([MarshalAs(UnmanagedType.BStr)] ref string pszTimeZone, ref int pbDayLight);
        /// <summary>
        /// Seven positional ints; the declaration itself enforces no ranges on any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)]
        void SetComSetting(int COM, int COMMode, int BaudRate, int Parity, int DataBits, int StopBits, int FlowCtl);
        /// <summary>
        /// size is an in/out int and image an in/out VARIANT (UnmanagedType.Struct). The runtime
        /// converts whatever the control stores in the VARIANT into a managed object, for example a
        /// SAFEARRAY into a managed array. Callers must cast the result to the type actually
        /// returned.
        /// </summary>
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentImage(ref int size, [MarshalAs(UnmanagedType.Struct)] ref object image);
        /// <summary>
        /// Returns every user in one BSTR through the ref parameter; the control, not this
        /// declaration, decides the string's layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7a)]
        void GetAllUser([MarshalAs(UnmanagedType.BStr)] ref string pszAllUser);
        /// <summary>
        /// GetFtp, GetMail, GetLog and GetCOMSetting share one shape: a single in/out BSTR that the
        /// control overwrites. The caller passes an assigned string and reads the new value
        /// afterwards.
        /// </summary>
        [DispId(0x7b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFtp([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        void GetMail([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [DispId(0x7d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLog([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        /// <summary>
        /// Returns one string, whereas SetComSetting takes seven ints. Reading settings back
        /// therefore means interpreting the control's string, not receiving the same values.
        /// </summary>
        [DispId(0x7e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCOMSetting([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        // Properties, forwarded by AxATLWebSurv under the same DispIds.
        [DispId(2)]
        int Rotate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// A get and set pair shares one DispId. IDispatch tells the two apart by its property-get
        /// and property-put invoke flags, so each property needs only one ID.
        /// </summary>
        [DispId(37)]
        int Sharpness { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(38)]
        int Saturation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(39)]
        int Contrast { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(40)]
        int Hue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// This property (41) and the MotionDetect event in _IATLWebSurvEvents (8) are different
        /// members on different interfaces, despite the shared name.
        /// </summary>
        [DispId(41)]
        int MotionDetect { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(42)]
        int Brightness { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(43)]
        int UserCheck { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Url is a BSTR property; assigning it copies the managed string into a BSTR for the put
        /// call.
        /// </summary>
        [DispId(46)]
        string Url { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Get-only: the interface declares no put for Version, so assigning to it does not
        /// compile.
        /// </summary>
        [DispId(52)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// AviFrame through Avi occupy DispIds 54 to 58 with no gap, each with both get and set.
        /// </summary>
        [DispId(54)]
        int AviFrame { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(55)]
        string AviPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(56)]
        string AviPrefix { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(57)]
        int JpgNumInAvi { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(58)]
        int Avi { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(62)]
        int Quality { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Shares its name with the Resolution event (DispId 10), which passes an int. This
        /// property is DispId 63 and is read or written directly.
        /// </summary>
        [DispId(63)]
        int Resolution { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(67)]
        int CamWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(68)]
        int CamHeight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(69)]
        int Resizable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// DownloadPath, DownloadPrefix, DownloadNum and Download run consecutively from 70 to 73.
        /// </summary>
        [DispId(70)]
        string DownloadPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(71)]
        string DownloadPrefix { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(72)]
        int DownloadNum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(73)]
        int Download { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// PTZ_SPEED (74) and PTZ_MODEL (75) sit directly before the move commands that start at
        /// 76.
        /// </summary>
        [DispId(74)]
        int PTZ_SPEED { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(75)]
        int PTZ_MODEL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// MSGServer, MSGPort and MSGString use 92 to 94, just after GetMSGInfo at 90.
        /// </summary>
        [DispId(92)]
        string MSGServer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(93)]
        int MSGPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(94)]
        string MSGString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(98)]
        int ChannelNum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(99)]
        int EnableMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(100)]
        int DisplayDateTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// UserAccount and UserPassword are put-only: they can be written but never read back
        /// through this interface.
        /// </summary>
        [DispId(101)]
        string UserAccount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(102)]
        string UserPassword { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(103)]
        string DeviceName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(104)]
        int DisplayFrameRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// FrameRate is get-only and 16-bit (short), unlike the int DisplayFrameRate. It widens
        /// implicitly to int, but storing an int into a short needs an explicit cast.
        /// </summary>
        [DispId(105)]
        short FrameRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(112)]
        int RecordOnce { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(113)]
        int VideoMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(114)]
        int ReconnectTimes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(117)]
        int ReconnectTimeOut { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(118)]
        string CameraName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(119)]
        int BandwidthByConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// IPAddress and HttpPort are get-only; values come only from the COM object.
        /// </summary>
        [DispId(120)]
        string IPAddress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(121)]
        int HttpPort { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(127)]
        int IsShowImage { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// The last members, 127 to 129, continue the shared numbering; a new member must not reuse
        /// any DispId above, method or property.
        /// </summary>
        [DispId(128)]
        int MotionDetectSensitivity { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(129)]
        int DisplayCameraName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
}
