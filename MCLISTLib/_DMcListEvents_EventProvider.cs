/*
 * Bridges a COM connection point to .NET handlers. Each added InfoComIn handler gets its own sink
 * helper, advised on a connection point that is looked up lazily from the container. Removing a
 * handler unadvises its helper by the cookie saved at add time. The connection point and helper
 * list are created together on first add and released together when the last helper goes, with all
 * add and remove work done under a lock on this instance.
 */
namespace MCLISTLib {
    using System.Runtime.InteropServices;

    internal sealed partial class _DMcListEvents_EventProvider : _DMcListEvents_Event, System.IDisposable {
        
        // Fields
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        // Constructors
        
        public _DMcListEvents_EventProvider(object a_ConnectionPointContainer) {
            // A non-null object that does not implement the connection point container interface
            // makes this cast throw.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(a_ConnectionPointContainer));
        }
        
        // Methods
        
        public void add_InfoComIn(_DMcListEvents_InfoComInEventHandler a_eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only when no connection point is held, that is on the first add or
                // after the last removal reset it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMcListEvents_SinkHelper SinkHelper = new _DMcListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                // The cookie is kept so remove_InfoComIn can pass it to Unadvise.
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_InfoComInDelegate = a_eventSink;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_InfoComIn(_DMcListEvents_InfoComInEventHandler a_eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing was added since creation or the last removal, so the
                // loop does not run.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    _DMcListEvents_SinkHelper SinkHelper = ((_DMcListEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((SinkHelper.m_InfoComInDelegate != null) 
                                && SinkHelper.m_InfoComInDelegate.Equals(a_eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // count was taken before RemoveAt, so 1 means the list is now empty. With
                        // two handlers, the first removal sees 2 and keeps the connection, and the
                        // second sees 1 and releases it.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Only the first matching helper is removed, so a handler added twice must
                        // be removed twice.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            System.Guid tmp_guid = new System.Guid(new byte[] { 0x82, 0x6a, 0x51, 0xc8, 0xd8, 0x81, 0x2f, 0x4a, 0x9f, 0x54, 0x8e, 0x45, 0x40, 0xad, 0x01, 0x92 });
            // Looks up the event interface by the GUID built from the bytes above.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void Dispose() {
            // Runs this object's Finalize method through reflection, then suppresses finalization
            // so the collector does not run it again.
            typeof(_DMcListEvents_EventProvider)
                .GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
