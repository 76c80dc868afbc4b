/*
 * Lets .NET code attach delegates to the events of a COM object through the object's connection
 * point. The first handler added looks up the connection point on the container given to the
 * constructor. Every handler then gets its own sink helper, which is advised on that connection
 * point and keeps the returned cookie and the one delegate it holds. Removing a handler finds its
 * helper by delegate equality and unadvises it by cookie. Once the last helper is gone, the
 * connection point is released so the next add starts over. Every add and remove locks on the
 * provider instance, so calls from different threads run one at a time.
 */
namespace ATLWEBSURVCOMLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _IATLWebSurvEvents_EventProvider : _IATLWebSurvEvents_Event, IDisposable
    {
        // Fields
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first add and set back to null when the last helper is removed; the add
        /// methods test it to decide whether Init has to run.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds one sink helper per attached handler, in the order they were added. It is created
        /// in Init and dropped together with the connection point, so the remove methods treat null
        /// as an empty list.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        // Methods
        private void Init()
        {
            UCOMIConnectionPoint point;
            // Init looks up the connection point for the sink interface with this fixed IID and
            // starts an empty helper list. It runs only under the lock and only while
            // m_ConnectionPoint is null. If the lookup throws, both fields stay unset and the next
            // add tries again.
            Guid iIDSink = new Guid(new byte[] 
            { 
                0x53, 0xa1, 0x4b, 0xa3, 0x69, 0xf6, 0x97, 0x49, 0x8c, 0x21, 0x78, 0x7a, 0x8b, 0x13, 0xf7, 0xbb
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iIDSink, out point);
            this.m_ConnectionPoint = point;
            // Creating the list here rather than in the constructor means a provider with no
            // handlers holds neither a list nor a connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only stores the container and makes no call on it until a handler is added. The cast
        /// throws if the object does not implement the container interface.
        /// </summary>
        public _IATLWebSurvEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Each add makes a separate Advise call and gets a separate cookie, even for a handler
        /// that is already attached. Adding the same delegate twice gives two helpers, and two
        /// removes are needed to detach both.
        /// </summary>
        public void add_OnError(_IATLWebSurvEvents_OnErrorEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper per handler, instead of one shared sink, lets each handler be
                // unadvised on its own by its cookie.
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper is stored, so if it throws, nothing is added to
                // the list. The cookie it returns is what Unadvise needs later.
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_OnErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                // Releasing the lock in finally keeps a failing Init or Advise from leaving the
                // provider locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError; only the helper's ReceiveImage delegate field is set, and
        /// every other delegate field of that helper stays null.
        /// </summary>
        public void add_ReceiveImage(_IATLWebSurvEvents_ReceiveImageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_ReceiveImageDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError. The helper can later be found only through
        /// remove_MotionTrigger, since that method is the only one that checks
        /// m_MotionTriggerDelegate.
        /// </summary>
        public void add_MotionTrigger(_IATLWebSurvEvents_MotionTriggerEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_MotionTriggerDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same lazy Init, Advise and list append as the other add methods, with the handler stored
        /// in m_DBclickDelegate.
        /// </summary>
        public void add_DBclick(_IATLWebSurvEvents_DBclickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_DBclickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError; the Resolution handler goes into its own helper with its own
        /// cookie.
        /// </summary>
        public void add_Resolution(_IATLWebSurvEvents_ResolutionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_ResolutionDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError, storing the handler in m_MotionDetectDelegate.
        /// </summary>
        public void add_MotionDetect(_IATLWebSurvEvents_MotionDetectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_MotionDetectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError; a first add of any event type, this one included, creates the
        /// shared connection point that all later helpers use.
        /// </summary>
        public void add_Connect(_IATLWebSurvEvents_ConnectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_ConnectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnError, storing the handler in m_ClickDelegate.
        /// </summary>
        public void add_Click(_IATLWebSurvEvents_ClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IATLWebSurvEvents_SinkHelper sinkObject = new _IATLWebSurvEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
                sinkObject.m_dwCookie = pdwCookie;
                sinkObject.m_ClickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkObject);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the type's Finalize method through reflection, then suppresses finalization so the
        /// garbage collector does not run it a second time for this object.
        /// </summary>
        public void Dispose()
        {
            typeof(_IATLWebSurvEvents_EventProvider)
                .GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the first helper whose OnError delegate equals value. Delegate equality
        /// compares target and method, so a new delegate built from the same method and object also
        /// matches.
        /// </summary>
        public void remove_OnError(_IATLWebSurvEvents_OnErrorEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // If value matches no helper, or nothing is attached, the loop finishes without
                // changing anything.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                // The count is taken once before the loop. That holds up after RemoveAt shifts the
                // list only because the loop breaks right after the removal.
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Helpers made for other events have a null OnError field, so the null test
                    // skips them before Equals is called.
                    if ((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // The helper leaves the list before Unadvise. If Unadvise throws, the
                        // helper is already gone from the list, and the lock is still released by
                        // finally.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before removal, so count <= 1 means the list is now
                        // empty. For example, with two helpers, removing one leaves the connection
                        // point in place, and removing the second releases it.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Setting both fields back to null is what makes the next add run Init
                            // again and look up a fresh connection point.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_ReceiveImageDelegate.
        /// </summary>
        public void remove_ReceiveImage(_IATLWebSurvEvents_ReceiveImageEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // A provider that never had a handler, or whose last handler was removed, has a
                // null list; here that gives a count of 0, and the call does nothing.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_ReceiveImageDelegate != null) && helper.m_ReceiveImageDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_MotionTriggerDelegate.
        /// </summary>
        public void remove_MotionTrigger(_IATLWebSurvEvents_MotionTriggerEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_MotionTriggerDelegate != null) && helper.m_MotionTriggerDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Removing the last helper releases the connection point whichever event
                        // it served, since all event types share the one connection point.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_DBclickDelegate.
        /// </summary>
        public void remove_DBclick(_IATLWebSurvEvents_DBclickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_DBclickDelegate != null) && helper.m_DBclickDelegate.Equals(value))
                    {
                        // Only one helper is removed per call, even if several helpers hold equal
                        // DBclick delegates.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_ResolutionDelegate.
        /// </summary>
        public void remove_Resolution(_IATLWebSurvEvents_ResolutionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_ResolutionDelegate != null) && helper.m_ResolutionDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With three helpers attached, count is 3 here, so only the Resolution
                        // helper is unadvised and the other two keep receiving events.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_MotionDetectDelegate.
        /// </summary>
        public void remove_MotionDetect(_IATLWebSurvEvents_MotionDetectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // A value that was never added finds no match; the loop runs to its end and
                    // nothing is unadvised.
                    if ((helper.m_MotionDetectDelegate != null) && helper.m_MotionDetectDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_ConnectDelegate.
        /// </summary>
        public void remove_Connect(_IATLWebSurvEvents_ConnectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_ConnectDelegate != null) && helper.m_ConnectDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // The cookie saved by add_Connect identifies this helper's advise on the
                        // connection point.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and detach as remove_OnError, matching on m_ClickDelegate.
        /// </summary>
        public void remove_Click(_IATLWebSurvEvents_ClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IATLWebSurvEvents_SinkHelper helper = (_IATLWebSurvEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(value))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // After this, the provider is back in the state it had after
                            // construction, holding only the container.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // The lock is released whether a helper was found or not, and also when Unadvise
                // or ReleaseComObject throws.
                Monitor.Exit(this);
            }
        }
    }
}
