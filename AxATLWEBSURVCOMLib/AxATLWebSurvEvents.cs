namespace AxATLWEBSURVCOMLib
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
    public class _IATLWebSurvEvents_OnErrorEvent
    {
        
        public int nError;
        
        public _IATLWebSurvEvents_OnErrorEvent(int nError)
        {
            this.nError = nError;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
    public class _IATLWebSurvEvents_MotionTriggerEvent
    {
        
        public int bTrigger;
        
        public _IATLWebSurvEvents_MotionTriggerEvent(int bTrigger)
        {
            this.bTrigger = bTrigger;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
    public class _IATLWebSurvEvents_ResolutionEvent
    {
        
        public int resolution;
        
        public _IATLWebSurvEvents_ResolutionEvent(int resolution)
        {
            this.resolution = resolution;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
    public class _IATLWebSurvEvents_ConnectEvent
    {
        
        public int bConnect;
        
        public _IATLWebSurvEvents_ConnectEvent(int bConnect)
        {
            this.bConnect = bConnect;
        }
    }
	[System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
	public delegate void _IATLWebSurvEvents_ConnectEventHandler(object sender, _IATLWebSurvEvents_ConnectEvent e);
	[System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
	public delegate void _IATLWebSurvEvents_MotionTriggerEventHandler(object sender, _IATLWebSurvEvents_MotionTriggerEvent e);
	[System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
	public delegate void _IATLWebSurvEvents_OnErrorEventHandler(object sender, _IATLWebSurvEvents_OnErrorEvent e);
	[System.CodeDom.Compiler.GeneratedCodeAttribute("aximp", "8.0.50727.1433")]
	public delegate void _IATLWebSurvEvents_ResolutionEventHandler(object sender, _IATLWebSurvEvents_ResolutionEvent e);
}
