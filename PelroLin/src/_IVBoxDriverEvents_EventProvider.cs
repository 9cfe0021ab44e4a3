namespace PelroLin
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Joins the handlers of _IVBoxDriverEvents_Event to the driver's connection point: each
    /// handler added gets its own _IVBoxDriverEvents_SinkHelper, advised to the connection point;
    /// removing the handler unadvises that sink. The runtime creates one provider per driver
    /// object, passing the object itself.
    /// </summary>
    internal sealed class _IVBoxDriverEvents_EventProvider : _IVBoxDriverEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint = null;
        private ArrayList m_aEventSinkHelpers = new ArrayList();

        public _IVBoxDriverEvents_EventProvider(object pointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) pointContainer, false);
        }

        /// <summary>
        /// Advises the sink, finding the connection point on the first call.
        /// </summary>
        private void Advise(_IVBoxDriverEvents_SinkHelper sink)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Guid iid = typeof(_IVBoxDriverEvents).GUID;
                    ((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
                }
                m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Unadvises the first sink that holds the handler.
        /// </summary>
        private void Unadvise(Predicate<_IVBoxDriverEvents_SinkHelper> holdsHandler)
        {
            lock (this)
            {
                foreach (_IVBoxDriverEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    if (holdsHandler(sink))
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        m_aEventSinkHelpers.Remove(sink);
                        return;
                    }
                }
            }
        }

        public event _IVBoxDriverEvents_DataEventHandler Data
        {
            add { _IVBoxDriverEvents_SinkHelper sink = new _IVBoxDriverEvents_SinkHelper(); sink.m_DataDelegate = value; Advise(sink); }
            remove { Unadvise(sink => sink.m_DataDelegate == value); }
        }

        public event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent
        {
            add { _IVBoxDriverEvents_SinkHelper sink = new _IVBoxDriverEvents_SinkHelper(); sink.m_ConditionEventDelegate = value; Advise(sink); }
            remove { Unadvise(sink => sink.m_ConditionEventDelegate == value); }
        }

        public event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange
        {
            add { _IVBoxDriverEvents_SinkHelper sink = new _IVBoxDriverEvents_SinkHelper(); sink.m_ObjectChangeDelegate = value; Advise(sink); }
            remove { Unadvise(sink => sink.m_ObjectChangeDelegate == value); }
        }

        public event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent
        {
            add { _IVBoxDriverEvents_SinkHelper sink = new _IVBoxDriverEvents_SinkHelper(); sink.m_HardwareEventDelegate = value; Advise(sink); }
            remove { Unadvise(sink => sink.m_HardwareEventDelegate == value); }
        }

        public event _IVBoxDriverEvents_ErrorEventHandler Error
        {
            add { _IVBoxDriverEvents_SinkHelper sink = new _IVBoxDriverEvents_SinkHelper(); sink.m_ErrorDelegate = value; Advise(sink); }
            remove { Unadvise(sink => sink.m_ErrorDelegate == value); }
        }

        /// <summary>
        /// Unadvises every sink still joined; the runtime calls it when it releases the driver.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                foreach (_IVBoxDriverEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                m_aEventSinkHelpers.Clear();
            }
        }
    }
}
