/*
 * Declares the managed view of a COM control whose members are reached by IDispatch dispatch IDs,
 * not by managed bodies, so every extern member here forwards to the control. The control exposes
 * a counted, index-addressed list through GetTotalNumber and GetAt, plus text and port properties
 * that take no index, so the entry they report is state held inside the control between calls. One
 * callback, InfoComIn, comes back from the control and reaches managed code through a sink object
 * that holds a delegate.
 */
namespace MCLISTLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// McListClass is the creatable class, and FControl marks it as a control. Its dispatch IDs
    /// must match those in _DMcList one for one, since calls resolve by ID, not by name.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("MCLISTLib._DMcListEvents\0\0")]
    [Guid("10CB41BF-0EBE-4C5F-A637-496600F1620E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class McListClass : _DMcList, McList, _DMcListEvents_Event
    {
        [DispId(1)]
        public virtual extern string DeviceName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        public virtual extern string Mac { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        public virtual extern string IP { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        public virtual extern string Model { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        public virtual extern string Version { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// PreserveSig makes the bool the call's own result, so a false return reports failure
        /// without an exception being thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool StartUp();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool CloseDown();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool GetAt(short nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern short GetTotalNumber();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void RefreshList();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void ChangeConfiguration();
    }
    
    /// <summary>
    /// This is the IDispatch-only interface the class implements. FHidden keeps it out of
    /// type-library browsers.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D665D281-50C7-40D4-8587-F97B329C93A1")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DMcList
    {
        // The identity of the device that GetAt selected.
        [DispId(1)]
        string DeviceName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string Mac { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        string IP { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        int Port { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        string Model { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool StartUp();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool CloseDown();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool GetAt(short nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        short GetTotalNumber();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void RefreshList();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        void ChangeConfiguration();
    }
    
    /// <summary>
    /// The coclass interface: the control's methods together with its events.
    /// </summary>
    [ComImport()]
    [Guid("D665D281-50C7-40D4-8587-F97B329C93A1")]
    [CoClass(typeof(McListClass))]
    public interface McList : _DMcList, _DMcListEvents_Event
    {
    }

    /// <summary>
    /// ComVisible false keeps this interface out of COM. The attribute names the event interface
    /// and the provider type that connect handlers to the control.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DMcListEvents), typeof(_DMcListEvents_EventProvider))]
    public interface _DMcListEvents_Event
    {
    }

    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("C8516A82-81D8-4A2F-9F54-8E4540AD0192")]
    public interface _DMcListEvents
    {
        /// <summary>
        /// The control calls this by dispatch ID 1, so the ID, not the name, must stay in step with
        /// the control's event interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void InfoComIn();
    }
    
    /// <summary>
    /// ClassInterface None exposes only the _DMcListEvents methods to COM, which are the methods
    /// the control calls into.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DMcListEvents_SinkHelper : _DMcListEvents
    {
        
        /// <summary>
        /// This handler runs on each InfoComIn. Null means no handler is attached, and the callback
        /// is then ignored.
        /// </summary>
        public _DMcListEvents_InfoComInEventHandler m_InfoComInDelegate;
        
        /// <summary>
        /// This is the cookie for this sink's connection, and it starts at zero.
        /// </summary>
        public int m_dwCookie;
        
        internal _DMcListEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_InfoComInDelegate = null;
        }
        
        public void InfoComIn()
        {
            // The null check stops a callback that arrives with no handler attached from throwing
            // a NullReferenceException inside the COM call.
            if ((this.m_InfoComInDelegate != null))
            {
                this.m_InfoComInDelegate();
            }
        }
    }
    
    /// <summary>
    /// ComVisible false keeps the delegate managed-only. It takes no arguments, so a handler learns
    /// nothing from the call beyond its arrival.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMcListEvents_InfoComInEventHandler();
}
