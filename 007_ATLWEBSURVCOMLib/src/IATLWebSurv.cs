namespace ATLWEBSURVCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM interop view of the control's methods. The runtime binds each call through the vtable in
    /// declaration order, so members must not be reordered, inserted or removed. The DispId values
    /// must match the type library.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("53481A7E-CA04-4BE7-84CD-8A004149987B")]
    public interface IATLWebSurv
    {
        /// <summary>
        /// Despite the put_ prefix this is a two-argument method, not a property setter; both
        /// strings cross as BSTRs.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void put_User([MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DelUser([In, MarshalAs(UnmanagedType.BStr)] string User);
        /// <summary>
        /// CheckFlag and Enable are plain ints passed straight to the control; the values it
        /// accepts are defined there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void SetMail([In, MarshalAs(UnmanagedType.BStr)] string MailServer, [MarshalAs(UnmanagedType.BStr)] string Sender, [MarshalAs(UnmanagedType.BStr)] string Receiver, [MarshalAs(UnmanagedType.BStr)] string Subject, [MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password, int CheckFlag, int Enable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SetFtp([In] int Enable, [MarshalAs(UnmanagedType.BStr)] string Server, [MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string Account, [MarshalAs(UnmanagedType.BStr)] string UploadPath);
        /// <summary>
        /// Takes no arguments, so a call cannot be scoped to part of the settings.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFactoryDefault();
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisConnect();
        /// <summary>
        /// The returned BSTR is converted to a managed string and its native buffer freed by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMyself();
        /// <summary>
        /// Each pan/tilt/zoom call takes no arguments and returns nothing; any failure surfaces
        /// only as an HRESULT exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        void SetPTZ_Panleft();
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_PanRight();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        void SetPTZ_TiltDown();
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_TiltUp();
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
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_AutoPan();
        [DispId(0x58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPTZ_AutoPanStop();
        /// <summary>
        /// Returns nothing. Any result must arrive another way, such as through the event
        /// interface.
        /// </summary>
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetMSGInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        void SetTimeZone([MarshalAs(UnmanagedType.BStr)] string szTimeZone, int bDayLight);
        /// <summary>
        /// Both arguments are in/out. The caller's string and int are sent in and replaced with the
        /// control's values on return.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTimeZone([MarshalAs(UnmanagedType.BStr)] ref string pszTimeZone, ref int pbDayLight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)]
        void SetComSetting(int COM, int COMMode, int BaudRate, int Parity, int DataBits, int StopBits, int FlowCtl);
        /// <summary>
        /// size and image are in/out. image is marshaled as a VARIANT, so the caller gets back an
        /// object whose runtime type depends on what the control stores.
        /// </summary>
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentImage(ref int size, [MarshalAs(UnmanagedType.Struct)] ref object image);
        /// <summary>
        /// Each Get method here returns its data through a ref BSTR rather than a return value, so
        /// callers must pass a variable, which is overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7a)]
        void GetAllUser([MarshalAs(UnmanagedType.BStr)] ref string pszAllUser);
        [DispId(0x7b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFtp([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        void GetMail([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [DispId(0x7d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLog([MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [DispId(0x7e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCOMSetting([MarshalAs(UnmanagedType.BStr)] ref string pVal);
    }
}
