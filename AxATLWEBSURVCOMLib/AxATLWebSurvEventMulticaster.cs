#pragma warning disable 1591

namespace AxATLWEBSURVCOMLib {
    
    
    /// <summary>
    /// <para>[This documentation is for preview only, and is subject to change in later
    /// releases. Blank topics will be filled in as information becomes available.]</para> 
    ///                 <para> Supports the mapping of incoming events for the ActiveX control to their .NET counterparts.</para>
    /// </summary>
    [System.CLSCompliantAttribute(false)]
    public class AxATLWebSurvEventMulticaster : ATLWEBSURVCOMLib._IATLWebSurvEvents {
        
        /// <summary>
        /// Every handler forwards through this reference. It is assigned only in the constructor,
        /// so a null parent fails on the first incoming event rather than at construction.
        /// </summary>
        private AxATLWebSurv parent;
        
        public AxATLWebSurvEventMulticaster(AxATLWebSurv parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's OnError to its counter part on the managed object.</para>
        /// </summary>
        public virtual void OnError(int nError) {
            // The error code is wrapped as received, with no translation into managed exceptions
            // or messages.
            _IATLWebSurvEvents_OnErrorEvent e = new _IATLWebSurvEvents_OnErrorEvent(nError);
            // The sender handed on is the hosting wrapper, not this relay, so .NET subscribers see
            // the control they attached to as the source.
            parent.RaiseOnOnError(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's ReceiveImage to its counter part on the managed object.</para>
        /// </summary>
        public virtual void ReceiveImage() {
            // This event carries no data, so a fresh empty EventArgs is built for each
            // notification.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReceiveImage(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's MotionTrigger to its counter part on the managed object.</para>
        /// </summary>
        public virtual void MotionTrigger(int bTrigger) {
            // The int flag is passed through unchanged. Any nonzero value, not only one, reaches
            // subscribers as it came.
            _IATLWebSurvEvents_MotionTriggerEvent e = new _IATLWebSurvEvents_MotionTriggerEvent(bTrigger);
            parent.RaiseOnMotionTrigger(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's DBclick to its counter part on the managed object.</para>
        /// </summary>
        public virtual void DBclick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDBclick(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's Resolution to its counter part on the managed object.</para>
        /// </summary>
        public virtual void Resolution(int resolution) {
            _IATLWebSurvEvents_ResolutionEvent e = new _IATLWebSurvEvents_ResolutionEvent(resolution);
            // The COM Resolution event is raised through the method whose name carries the Event
            // suffix, as are MotionDetect and Click.
            parent.RaiseOnResolutionEvent(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's MotionDetect to its counter part on the managed object.</para>
        /// </summary>
        public virtual void MotionDetect() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnMotionDetectEvent(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's Connect to its counter part on the managed object.</para>
        /// </summary>
        public virtual void Connect(int bConnect) {
            // As with MotionTrigger, the connect flag stays an int and is not narrowed to a
            // boolean here.
            _IATLWebSurvEvents_ConnectEvent e = new _IATLWebSurvEvents_ConnectEvent(bConnect);
            parent.RaiseOnConnect(parent, e);
        }
        
        /// <summary>
        /// <para>[This documentation is for preview only, and is subject to change in later
        /// releases. Blank topics will be filled in as information becomes available.]</para> 
        ///                 <para> Handles the parent's Click to its counter part on the managed object.</para>
        /// </summary>
        public virtual void Click() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
    }
}
